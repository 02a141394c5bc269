namespace talribex.personal
{
    partial class TestSequence
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestSequence));
            this.lv_seq = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.t_Button1 = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // lv_seq
            // 
            resources.ApplyResources(this.lv_seq, "lv_seq");
            this.lv_seq.AutoArrange = false;
            this.lv_seq.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lv_seq.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lv_seq.MultiSelect = false;
            this.lv_seq.Name = "lv_seq";
            this.lv_seq.UseCompatibleStateImageBehavior = false;
            this.lv_seq.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // t_Button1
            // 
            resources.ApplyResources(this.t_Button1, "t_Button1");
            this.t_Button1.BackColor = System.Drawing.Color.FromArgb(62, 94, 150);
            this.t_Button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.t_Button1.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.t_Button1.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.t_Button1.ForeColor = System.Drawing.Color.White;
            this.t_Button1.Name = "t_Button1";
            this.t_Button1.UseSelectable = true;
            this.t_Button1.Click += new System.EventHandler(this.t_Button1_Click);
            // 
            // TestSequence
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lv_seq);
            this.Controls.Add(this.t_Button1);
            this.Name = "TestSequence";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lv_seq;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private MetroFramework.Controls.MetroButton t_Button1;
    }
}
