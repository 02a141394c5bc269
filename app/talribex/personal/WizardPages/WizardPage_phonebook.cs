/*
 * Check asks each rule-checking text box for IsValid and passes the page only when both are valid.
 * The rules themselves are the AllowEmpty, MaxLength and ValidSet settings given in
 * InitializeComponent.
 */
using System.Drawing;
using talribex.T_controls;
using MetroFramework.Controls;

namespace talribex.personal.WizardPages
{
    /// <summary>
    /// Phone book page: the name and the number of the contact the device calls. Valid only when
    /// both fields meet their rules: neither empty, the name up to 16 letters, digits, spaces or
    /// apostrophes, the number up to 20 digits with an optional leading '+'.
    /// </summary>
    public class WizardPage_phonebook : WizardPage_base
    {
        private System.ComponentModel.IContainer components;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel2;
        private MetroTextBoxWithRules mtb_name;
        private MetroTextBoxWithRules mtb_number;

        public WizardPage_phonebook()
        {
            InitializeComponent();
        }
        protected override bool Check()
        {
            return mtb_name.IsValid && mtb_number.IsValid;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both patterns are anchored with ^ and $, so the whole text must match. "+39055" passes
        /// the number rule but "39+055" fails, since '+' is allowed only as the first character.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroLabel1 = new MetroLabel();
            this.metroLabel2 = new MetroLabel();
            this.mtb_name = new MetroTextBoxWithRules();
            this.mtb_number = new MetroTextBoxWithRules();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.Location = new Point(20, 40);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(160, 30);
            this.metroLabel1.Text = "Name";
            // 
            // mtb_name
            // 
            this.mtb_name.AllowEmpty = false;
            this.mtb_name.CheckActive = true;
            this.mtb_name.ErrorBackColor = Color.NavajoWhite;
            this.mtb_name.ErrorForeColor = Color.Red;
            this.mtb_name.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.mtb_name.Location = new Point(190, 40);
            this.mtb_name.MaxLength = 16;
            this.mtb_name.Name = "mtb_name";
            this.mtb_name.ShowClearButton = true;
            this.mtb_name.Size = new Size(300, 30);
            this.mtb_name.ValidSet = "^[0-9A-Za-z ']+$";
            this.mtb_name.WaterMark = "Name";
            this.mtb_name.WaterMarkFont = new Font("Segoe UI", 18F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // metroLabel2
            // 
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.Location = new Point(20, 90);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new Size(160, 30);
            this.metroLabel2.Text = "Phone number";
            // 
            // mtb_number
            // 
            this.mtb_number.AllowEmpty = false;
            this.mtb_number.CheckActive = true;
            this.mtb_number.ErrorBackColor = Color.NavajoWhite;
            this.mtb_number.ErrorForeColor = Color.Red;
            this.mtb_number.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.mtb_number.Location = new Point(190, 90);
            this.mtb_number.MaxLength = 20;
            this.mtb_number.Name = "mtb_number";
            this.mtb_number.ShowClearButton = true;
            this.mtb_number.Size = new Size(300, 30);
            this.mtb_number.ValidSet = "^\\+?[0-9]+$";
            this.mtb_number.WaterMark = "Phone number";
            this.mtb_number.WaterMarkFont = new Font("Segoe UI", 18F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // WizardPage_phonebook
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.mtb_number);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.mtb_name);
            this.Controls.Add(this.metroLabel1);
            this.Name = "WizardPage_phonebook";
            this.Size = new Size(600, 300);
            this.ResumeLayout(false);
        }
    }
}
