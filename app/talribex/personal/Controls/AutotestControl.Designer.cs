namespace talribex.personal.Controls
{
    partial class AutotestControl
    {
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroComboBox mCombo_use;
        private MetroFramework.Controls.MetroComboBox mCombo_val;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutotestControl));
            this.mCombo_use = new MetroFramework.Controls.MetroComboBox();
            this.mCombo_val = new MetroFramework.Controls.MetroComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ControlsPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // ControlsPanel
            this.ControlsPanel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.ControlsPanel, "ControlsPanel");
            // mCombo_use
            resources.ApplyResources(this.mCombo_use, "mCombo_use");
            this.mCombo_use.FormattingEnabled = true;
            this.mCombo_use.Items.AddRange(new object[] {
                resources.GetString("mCombo_use.Items"),
                resources.GetString("mCombo_use.Items1")});
            this.mCombo_use.Name = "mCombo_use";
            this.mCombo_use.UseSelectable = true;
            this.mCombo_use.SelectedIndexChanged += new System.EventHandler(this.mCombo_use_SelectedIndexChanged);
            // mCombo_val
            resources.ApplyResources(this.mCombo_val, "mCombo_val");
            this.mCombo_val.FormattingEnabled = true;
            this.mCombo_val.Name = "mCombo_val";
            this.mCombo_val.UseSelectable = true;
            this.mCombo_val.SelectedIndexChanged += new System.EventHandler(this.mcombo_val_SelectedIndexChanged);
            // tableLayoutPanel1
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.mCombo_use, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mCombo_val, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // AutotestControl
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "AutotestControl";
            this.ControlsPanel.ResumeLayout(false);
            this.ControlsPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
