using System.Windows.Forms;

namespace talribex.T_controls
{
    partial class T_DateTimePicker
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.comboBox_day = new System.Windows.Forms.ComboBox();
            this.comboBox_month = new System.Windows.Forms.ComboBox();
            this.comboBox_year = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dateTimePicker_time = new DateTimePicker();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_day
            // 
            this.comboBox_day.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_day.FormattingEnabled = true;
            this.comboBox_day.Location = new System.Drawing.Point(88, 3);
            this.comboBox_day.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.comboBox_day.Name = "comboBox_day";
            this.comboBox_day.Size = new System.Drawing.Size(59, 21);
            this.comboBox_day.TabIndex = 2;
            this.comboBox_day.SelectedIndexChanged += new System.EventHandler(comboBox_day_SelectedIndexChanged);
            // 
            // comboBox_month
            // 
            this.comboBox_month.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_month.FormattingEnabled = true;
            this.comboBox_month.Location = new System.Drawing.Point(153, 3);
            this.comboBox_month.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.comboBox_month.Name = "comboBox_month";
            this.comboBox_month.Size = new System.Drawing.Size(108, 21);
            this.comboBox_month.TabIndex = 3;
            this.comboBox_month.SelectedIndexChanged += new System.EventHandler(comboBox_month_SelectedIndexChanged);
            // 
            // comboBox_year
            // 
            this.comboBox_year.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_year.FormattingEnabled = true;
            this.comboBox_year.Location = new System.Drawing.Point(267, 3);
            this.comboBox_year.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.comboBox_year.Name = "comboBox_year";
            this.comboBox_year.Size = new System.Drawing.Size(77, 21);
            this.comboBox_year.TabIndex = 4;
            this.comboBox_year.SelectedIndexChanged += new System.EventHandler(comboBox_year_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent,
                100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.comboBox_year, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_month, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_day, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker_time, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(347, 28);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // dateTimePicker_time
            // 
            this.dateTimePicker_time.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker_time.CustomFormat = "HH:mm";
            this.dateTimePicker_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_time.Location = new System.Drawing.Point(3, 4);
            this.dateTimePicker_time.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.dateTimePicker_time.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker_time.Name = "dateTimePicker_time";
            this.dateTimePicker_time.ShowUpDown = true;
            this.dateTimePicker_time.Size = new System.Drawing.Size(79, 20);
            this.dateTimePicker_time.TabIndex = 5;
            this.dateTimePicker_time.Value = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker_time.ValueChanged += new System.EventHandler(dateTimePicker_time_ValueChanged);
            // 
            // T_DateTimePicker
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "T_DateTimePicker";
            this.Size = new System.Drawing.Size(347, 28);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ComboBox comboBox_day;
        private ComboBox comboBox_month;
        DateTimePicker dateTimePicker_time;
        private ComboBox comboBox_year;
        private TableLayoutPanel tableLayoutPanel1;
    }
}
