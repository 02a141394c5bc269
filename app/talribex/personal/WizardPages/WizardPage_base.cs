/*
 * Defines wizard pages whose IsValid property calls an overridable Check, and a device ID page
 * that overrides it. The device ID page has two rule-checking text boxes and is valid only when
 * both report valid.
 */
using System.Drawing;
using talribex.personal.Internationalization;
using talribex.T_controls;
using MetroFramework.Controls;

namespace talribex.personal.WizardPages
{
    public class WizardPage_deviceID : WizardPage_base
    {
        private System.ComponentModel.IContainer components;
        private MetroLabel metroLabel1;
        private MetroTextBoxWithRules mtb_id;
        private MetroTextBoxWithRules mtb_pwd;
        private MetroLabel metroLabel2;
        private MetroLabel metroLabel3;
        private MetroLabel metroLabel4;

        public WizardPage_deviceID()
        {
            InitializeComponent();
        }
        /// <summary>
        /// In InitializeComponent both boxes are set to refuse empty input. The id box takes up to
        /// 16 letters, digits, spaces or apostrophes, and the password box takes up to 7 letters or
        /// digits.
        /// </summary>
        protected override bool Check()
        {
            return mtb_id.IsValid && mtb_pwd.IsValid;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardPage_deviceID));
            this.metroLabel1 = new MetroLabel();
            this.mtb_id = new MetroTextBoxWithRules();
            this.mtb_pwd = new MetroTextBoxWithRules();
            this.metroLabel2 = new MetroLabel();
            this.metroLabel3 = new MetroLabel();
            this.metroLabel4 = new MetroLabel();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            resources.ApplyResources(this.metroLabel1, "metroLabel1");
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Name = "metroLabel1";
            // 
            // mtb_id
            // 
            this.mtb_id.AllowEmpty = false;
            this.mtb_id.CheckActive = true;
            this.mtb_id.CustomButton.Image = ((Image)(resources.GetObject("resource.Image")));
            this.mtb_id.CustomButton.Location = ((Point)(resources.GetObject("resource.Location")));
            this.mtb_id.CustomButton.Name = "";
            this.mtb_id.CustomButton.Size = ((Size)(resources.GetObject("resource.Size")));
            this.mtb_id.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtb_id.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.mtb_id.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtb_id.CustomButton.UseSelectable = true;
            this.mtb_id.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible")));
            this.mtb_id.DisabledBackColor = Color.FromArgb(240, 240, 255);
            this.mtb_id.DisabledForeColor = Color.Gray;
            this.mtb_id.ErrorBackColor = Color.NavajoWhite;
            this.mtb_id.ErrorForeColor = Color.Red;
            this.mtb_id.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.mtb_id.ForeColor = Color.Red;
            this.mtb_id.Lines = new string[0];
            resources.ApplyResources(this.mtb_id, "mtb_id");
            this.mtb_id.MaxLength = 16;
            this.mtb_id.Name = "mtb_id";
            this.mtb_id.NormalBackColor = Color.FromArgb(240, 240, 255);
            this.mtb_id.NormalForeColor = Color.Black;
            this.mtb_id.PasswordChar = '\0';
            this.mtb_id.Reversed = false;
            this.mtb_id.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtb_id.SelectedText = "";
            this.mtb_id.SelectionLength = 0;
            this.mtb_id.SelectionStart = 0;
            this.mtb_id.ShowClearButton = true;
            this.mtb_id.UseCustomBackColor = true;
            this.mtb_id.UseCustomForeColor = true;
            this.mtb_id.UseSelectable = true;
            this.mtb_id.ValidSet = "^[0-9A-Za-z ']+$";
            this.mtb_id.WaterMark = "Name";
            this.mtb_id.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.mtb_id.WaterMarkFont = new Font("Segoe UI", 18F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // mtb_pwd
            // 
            this.mtb_pwd.AllowEmpty = false;
            this.mtb_pwd.CheckActive = true;
            this.mtb_pwd.CustomButton.Image = ((Image)(resources.GetObject("resource.Image1")));
            this.mtb_pwd.CustomButton.Location = ((Point)(resources.GetObject("resource.Location1")));
            this.mtb_pwd.CustomButton.Name = "";
            this.mtb_pwd.CustomButton.Size = ((Size)(resources.GetObject("resource.Size1")));
            this.mtb_pwd.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtb_pwd.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.mtb_pwd.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtb_pwd.CustomButton.UseSelectable = true;
            this.mtb_pwd.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible1")));
            this.mtb_pwd.DisabledBackColor = Color.FromArgb(240, 240, 255);
            this.mtb_pwd.DisabledForeColor = Color.Gray;
            this.mtb_pwd.ErrorBackColor = Color.NavajoWhite;
            this.mtb_pwd.ErrorForeColor = Color.Red;
            this.mtb_pwd.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.mtb_pwd.Lines = new string[0];
            resources.ApplyResources(this.mtb_pwd, "mtb_pwd");
            this.mtb_pwd.MaxLength = 7;
            this.mtb_pwd.Name = "mtb_pwd";
            this.mtb_pwd.NormalBackColor = Color.FromArgb(240, 240, 255);
            this.mtb_pwd.NormalForeColor = Color.Black;
            this.mtb_pwd.PasswordChar = '\0';
            this.mtb_pwd.Reversed = false;
            this.mtb_pwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtb_pwd.SelectedText = "";
            this.mtb_pwd.SelectionLength = 0;
            this.mtb_pwd.SelectionStart = 0;
            this.mtb_pwd.ShowClearButton = true;
            this.mtb_pwd.UseCustomBackColor = true;
            this.mtb_pwd.UseCustomForeColor = true;
            this.mtb_pwd.UseSelectable = true;
            this.mtb_pwd.ValidSet = "^[0-9A-Za-z]+$";
            this.mtb_pwd.WaterMark = "Password";
            this.mtb_pwd.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.mtb_pwd.WaterMarkFont = new Font("Segoe UI", 18F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // metroLabel2
            // 
            resources.ApplyResources(this.metroLabel2, "metroLabel2");
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Name = "metroLabel2";
            // 
            // metroLabel3
            // 
            resources.ApplyResources(this.metroLabel3, "metroLabel3");
            this.metroLabel3.Name = "metroLabel3";
            // 
            // metroLabel4
            // 
            resources.ApplyResources(this.metroLabel4, "metroLabel4");
            this.metroLabel4.Name = "metroLabel4";
            // 
            // WizardPage_deviceID
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.mtb_pwd);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.mtb_id);
            this.Controls.Add(this.metroLabel1);
            this.Name = "WizardPage_deviceID";
            this.ResumeLayout(false);
        }
    }
    public class WizardPage_base : MetroUserControl
    {
        private System.ComponentModel.IContainer components;

        public bool IsValid
        {
            get { return this.Check(); }
        }
        protected WizardPage_base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reading IsValid on a page that does not override this method throws WrongPathException.
        /// </summary>
        protected virtual bool Check()
        {
            throw new WrongPathException(string.Format("{0} virtual function must not be accessed", "Check"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardPage_base));
            this.SuspendLayout();
            // 
            // WizardPage_base
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "WizardPage_base";
            this.ResumeLayout(false);
        }
    }
}
