/*
 * Builds a small Metro panel that pairs a label with a yellow combo box in bold red text, which
 * offers two fixed customer choices.
 */
using MetroFramework;
using MetroFramework.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace talribex.personal
{
    public class Collaudo_personalization : MetroUserControl
    {
        private IContainer components;
        /// <summary>
        /// The combo box starts with no selection, and its only items are the two strings added in
        /// InitializeComponent.
        /// </summary>
        private MetroComboBox mcombo_customazation;

        public Collaudo_personalization()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Components can stay null, so only dispose it when it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mcombo_customazation = new MetroComboBox();
            MetroLabel metroLabel53 = new MetroLabel();
            this.SuspendLayout();
            // 
            // metroLabel53
            // 
            metroLabel53.AutoSize = true;
            metroLabel53.Location = new Point(30, 35);
            metroLabel53.Name = "metroLabel53";
            metroLabel53.Size = new Size(152, 19);
            metroLabel53.TabIndex = 44;
            metroLabel53.Text = "Personalizzazione cliente";
            metroLabel53.TextAlign = ContentAlignment.BottomCenter;
            // 
            // mcombo_customazation
            // 
            this.mcombo_customazation.BackColor = Color.Yellow;
            this.mcombo_customazation.FontSize = MetroComboBoxSize.Tall;
            this.mcombo_customazation.FontWeight = MetroComboBoxWeight.Bold;
            this.mcombo_customazation.ForeColor = Color.Red;
            this.mcombo_customazation.FormattingEnabled = true;
            this.mcombo_customazation.ItemHeight = 29;
            this.mcombo_customazation.Items.AddRange(new object[] {
            "NORDLINE",
            "SUDCOM"});
            this.mcombo_customazation.Location = new Point(226, 30);
            this.mcombo_customazation.Name = "mcombo_customazation";
            this.mcombo_customazation.Size = new Size(313, 35);
            this.mcombo_customazation.TabIndex = 43;
            this.mcombo_customazation.UseCustomBackColor = true;
            this.mcombo_customazation.UseCustomForeColor = true;
            this.mcombo_customazation.UseSelectable = true;
            // 
            // Collaudo_personalization
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(metroLabel53);
            this.Controls.Add(this.mcombo_customazation);
            this.Name = "Collaudo_personalization";
            this.Size = new Size(576, 89);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
