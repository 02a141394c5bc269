namespace talribex.personal.Controls
{
    partial class DateTimeControl
    {
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroComboBox mCombo_hour;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroComboBox mCombo_minute;
        private MetroFramework.Controls.MetroComboBox mCombo_second;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimeControl));
            this.mCombo_hour = new MetroFramework.Controls.MetroComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mCombo_minute = new MetroFramework.Controls.MetroComboBox();
            this.mCombo_second = new MetroFramework.Controls.MetroComboBox();
            this.ControlsPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // ControlsPanel
            this.ControlsPanel.Controls.Add(this.tableLayoutPanel1);
            this.ControlsPanel.HorizontalScrollbarSize = 12;
            resources.ApplyResources(this.ControlsPanel, "ControlsPanel");
            this.ControlsPanel.VerticalScrollbarSize = 12;
            // mCombo_hour
            resources.ApplyResources(this.mCombo_hour, "mCombo_hour");
            this.mCombo_hour.DropDownWidth = 118;
            this.mCombo_hour.FormattingEnabled = true;
            this.mCombo_hour.Name = "mCombo_hour";
            this.mCombo_hour.UseSelectable = true;
            this.mCombo_hour.SelectedIndexChanged += new System.EventHandler(this.mCombo_SelectedIndexChanged);
            // tableLayoutPanel1
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.mCombo_minute, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.mCombo_second, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.mCombo_hour, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // mCombo_minute
            resources.ApplyResources(this.mCombo_minute, "mCombo_minute");
            this.mCombo_minute.DropDownWidth = 118;
            this.mCombo_minute.FormattingEnabled = true;
            this.mCombo_minute.Name = "mCombo_minute";
            this.mCombo_minute.UseSelectable = true;
            this.mCombo_minute.SelectedIndexChanged += new System.EventHandler(this.mCombo_SelectedIndexChanged);
            // mCombo_second
            resources.ApplyResources(this.mCombo_second, "mCombo_second");
            this.mCombo_second.DropDownWidth = 118;
            this.mCombo_second.FormattingEnabled = true;
            this.mCombo_second.Name = "mCombo_second";
            this.mCombo_second.UseSelectable = true;
            this.mCombo_second.SelectedIndexChanged += new System.EventHandler(this.mCombo_SelectedIndexChanged);
            // DateTimeControl
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "DateTimeControl";
            this.ControlsPanel.ResumeLayout(false);
            this.ControlsPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
