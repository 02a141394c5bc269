namespace talribex.personal
{
    partial class GeofenceDisclaimer
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha un valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeofenceDisclaimer));
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.mcb_dontshowagain = new MetroFramework.Controls.MetroCheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            MetroFramework.Controls.MetroLabel metroLabel1 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel2 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // metroButton1
            // 
            resources.ApplyResources(this.metroButton1, "metroButton1");
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // mcb_dontshowagain
            // 
            resources.ApplyResources(this.mcb_dontshowagain, "mcb_dontshowagain");
            this.mcb_dontshowagain.Name = "mcb_dontshowagain";
            this.mcb_dontshowagain.UseSelectable = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::talribex.personal.Properties.Resources.batt;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // metroLabel1
            // 
            metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            resources.ApplyResources(metroLabel1, "metroLabel1");
            metroLabel1.Name = "metroLabel1";
            metroLabel1.WrapToLine = true;
            // 
            // metroLabel2
            // 
            metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            resources.ApplyResources(metroLabel2, "metroLabel2");
            metroLabel2.Name = "metroLabel2";
            metroLabel2.Style = MetroFramework.MetroColorStyle.Red;
            metroLabel2.UseStyleColors = true;
            metroLabel2.WrapToLine = true;
            // 
            // GeofenceDisclaimer
            // 
            this.AcceptButton = this.metroButton1;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(metroLabel2);
            this.Controls.Add(metroLabel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.mcb_dontshowagain);
            this.Controls.Add(this.metroButton1);
            this.MaximizeBox = false;
            this.Name = "GeofenceDisclaimer";
            this.Resizable = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroCheckBox mcb_dontshowagain;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
