namespace talribex.personal.Controls
{
    partial class TimeZonesControl
    {
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroComboBox mcombo_val;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeZonesControl));
            this.mcombo_val = new MetroFramework.Controls.MetroComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ControlsPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // ControlsPanel
            this.ControlsPanel.Controls.Add(this.tableLayoutPanel1);
            this.ControlsPanel.HorizontalScrollbarSize = 12;
            resources.ApplyResources(this.ControlsPanel, "ControlsPanel");
            this.ControlsPanel.VerticalScrollbarSize = 12;
            // mcombo_val
            resources.ApplyResources(this.mcombo_val, "mcombo_val");
            this.mcombo_val.FormattingEnabled = true;
            this.mcombo_val.Name = "mcombo_val";
            this.mcombo_val.UseSelectable = true;
            this.mcombo_val.SelectedIndexChanged += new System.EventHandler(this.mcombo_val_SelectedIndexChanged);
            // tableLayoutPanel1
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.mcombo_val, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // TimeZonesControl
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "TimeZonesControl";
            this.ControlsPanel.ResumeLayout(false);
            this.ControlsPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
