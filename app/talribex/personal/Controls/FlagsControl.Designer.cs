namespace talribex.personal.Controls
{
    partial class FlagsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlagsControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toggleControl1 = new talribex.personal.Controls.ToggleControl();
            this.toggleControl2 = new talribex.personal.Controls.ToggleControl();
            this.toggleControl3 = new talribex.personal.Controls.ToggleControl();
            this.toggleControl4 = new talribex.personal.Controls.ToggleControl();
            this.toggleControl5 = new talribex.personal.Controls.ToggleControl();
            this.toggleControl6 = new talribex.personal.Controls.ToggleControl();
            this.toggleControl7 = new talribex.personal.Controls.ToggleControl();
            this.toggleControl8 = new talribex.personal.Controls.ToggleControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.toggleControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.toggleControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.toggleControl3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.toggleControl4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.toggleControl5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.toggleControl6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.toggleControl7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.toggleControl8, 0, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // toggleControl1
            // 
            resources.ApplyResources(this.toggleControl1, "toggleControl1");
            this.toggleControl1.BackColor = System.Drawing.Color.White;
            this.toggleControl1.Checked = false;
            this.toggleControl1.ControlToRemoveIfHidden = null;
            this.toggleControl1.ForeColor = System.Drawing.Color.Black;
            this.toggleControl1.Name = "toggleControl1";
            this.toggleControl1.Tag = "0";
            this.toggleControl1.UseSelectable = true;
            // 
            // toggleControl2
            // 
            resources.ApplyResources(this.toggleControl2, "toggleControl2");
            this.toggleControl2.BackColor = System.Drawing.Color.White;
            this.toggleControl2.Checked = false;
            this.toggleControl2.ControlToRemoveIfHidden = null;
            this.toggleControl2.ForeColor = System.Drawing.Color.Black;
            this.toggleControl2.Name = "toggleControl2";
            this.toggleControl2.Tag = "1";
            this.toggleControl2.UseSelectable = true;
            // 
            // toggleControl3
            // 
            resources.ApplyResources(this.toggleControl3, "toggleControl3");
            this.toggleControl3.BackColor = System.Drawing.Color.White;
            this.toggleControl3.Checked = false;
            this.toggleControl3.ControlToRemoveIfHidden = null;
            this.toggleControl3.ForeColor = System.Drawing.Color.Black;
            this.toggleControl3.Name = "toggleControl3";
            this.toggleControl3.Tag = "2";
            this.toggleControl3.UseSelectable = true;
            // 
            // toggleControl4
            // 
            resources.ApplyResources(this.toggleControl4, "toggleControl4");
            this.toggleControl4.BackColor = System.Drawing.Color.White;
            this.toggleControl4.Checked = false;
            this.toggleControl4.ControlToRemoveIfHidden = null;
            this.toggleControl4.ForeColor = System.Drawing.Color.Black;
            this.toggleControl4.Name = "toggleControl4";
            this.toggleControl4.Tag = "3";
            this.toggleControl4.UseSelectable = true;
            // 
            // toggleControl5
            // 
            resources.ApplyResources(this.toggleControl5, "toggleControl5");
            this.toggleControl5.BackColor = System.Drawing.Color.White;
            this.toggleControl5.Checked = false;
            this.toggleControl5.ControlToRemoveIfHidden = null;
            this.toggleControl5.ForeColor = System.Drawing.Color.Black;
            this.toggleControl5.Name = "toggleControl5";
            this.toggleControl5.Tag = "4";
            this.toggleControl5.UseSelectable = true;
            // 
            // toggleControl6
            // 
            resources.ApplyResources(this.toggleControl6, "toggleControl6");
            this.toggleControl6.BackColor = System.Drawing.Color.White;
            this.toggleControl6.Checked = false;
            this.toggleControl6.ControlToRemoveIfHidden = null;
            this.toggleControl6.ForeColor = System.Drawing.Color.Black;
            this.toggleControl6.Name = "toggleControl6";
            this.toggleControl6.Tag = "5";
            this.toggleControl6.UseSelectable = true;
            // 
            // toggleControl7
            // 
            resources.ApplyResources(this.toggleControl7, "toggleControl7");
            this.toggleControl7.BackColor = System.Drawing.Color.White;
            this.toggleControl7.Checked = false;
            this.toggleControl7.ControlToRemoveIfHidden = null;
            this.toggleControl7.ForeColor = System.Drawing.Color.Black;
            this.toggleControl7.Name = "toggleControl7";
            this.toggleControl7.Tag = "6";
            this.toggleControl7.UseSelectable = true;
            // 
            // toggleControl8
            // 
            resources.ApplyResources(this.toggleControl8, "toggleControl8");
            this.toggleControl8.BackColor = System.Drawing.Color.White;
            this.toggleControl8.Checked = false;
            this.toggleControl8.ControlToRemoveIfHidden = null;
            this.toggleControl8.ForeColor = System.Drawing.Color.Black;
            this.toggleControl8.Name = "toggleControl8";
            this.toggleControl8.Tag = "7";
            this.toggleControl8.UseSelectable = true;
            // 
            // FlagsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "FlagsControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ToggleControl toggleControl1;
        private ToggleControl toggleControl2;
        private ToggleControl toggleControl3;
        private ToggleControl toggleControl4;
        private ToggleControl toggleControl5;
        private ToggleControl toggleControl6;
        private ToggleControl toggleControl7;
        private ToggleControl toggleControl8;


    }
}
