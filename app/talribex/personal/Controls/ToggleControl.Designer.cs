namespace talribex.personal.Controls
{
    partial class ToggleControl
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToggleControl));
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.lbl_offLabel = new MetroFramework.Controls.MetroLabel();
            this.mTog_value = new MetroFramework.Controls.MetroToggle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ControlsPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.ControlsPanel, "ControlsPanel");
            // 
            // metroLabel1
            // 
            resources.ApplyResources(this.metroLabel1, "metroLabel1");
            this.metroLabel1.Name = "metroLabel1";
            // 
            // lbl_offLabel
            // 
            resources.ApplyResources(this.lbl_offLabel, "lbl_offLabel");
            this.lbl_offLabel.Name = "lbl_offLabel";
            // 
            // mTog_value
            // 
            resources.ApplyResources(this.mTog_value, "mTog_value");
            this.mTog_value.DisplayStatus = false;
            this.mTog_value.Name = "mTog_value";
            this.mTog_value.UseSelectable = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_offLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.mTog_value, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ToggleControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ToggleControl";
            this.ControlsPanel.ResumeLayout(false);
            this.ControlsPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroToggle mTog_value;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel lbl_offLabel;
    }
}
