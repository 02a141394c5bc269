namespace talribex.personal.Controls
{
    partial class PhoneTextControl
    {
        private System.ComponentModel.IContainer components;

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
            this.SuspendLayout();
            this.CustomButton.Image = null;
            this.CustomButton.Location = new System.Drawing.Point(132, 2);
            this.CustomButton.Name = "";
            this.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.CustomButton.TabIndex = 1;
            this.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.CustomButton.UseSelectable = true;
            this.CustomButton.Visible = false;
            this.Lines = new string[0];
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
