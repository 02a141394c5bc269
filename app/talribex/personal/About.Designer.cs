namespace talribex.personal
{
    partial class About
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            MetroFramework.Controls.MetroLabel metroLabel1 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel3 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.lbl_address = new MetroFramework.Controls.MetroLabel();
            this.lbl_link2 = new MetroFramework.Controls.MetroLink();
            this.lbl_infoAddress = new MetroFramework.Controls.MetroLink();
            this.pict_logo = new System.Windows.Forms.PictureBox();
            this.lbl_productorName = new MetroFramework.Controls.MetroLabel();
            this.lbl_link1 = new MetroFramework.Controls.MetroLink();
            this.lbl_fax = new MetroFramework.Controls.MetroLabel();
            this.lbl_phone = new MetroFramework.Controls.MetroLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pict_appLogo = new System.Windows.Forms.PictureBox();
            this.mlb_appversion = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pict_logo)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict_appLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            resources.ApplyResources(metroLabel1, "metroLabel1");
            metroLabel1.BackColor = System.Drawing.Color.White;
            metroLabel1.FontSize = MetroFramework.MetroLabelSize.Small;
            metroLabel1.Name = "metroLabel1";
            metroLabel1.UseCustomBackColor = true;
            // 
            // metroLabel3
            // 
            resources.ApplyResources(metroLabel3, "metroLabel3");
            metroLabel3.BackColor = System.Drawing.Color.White;
            metroLabel3.FontSize = MetroFramework.MetroLabelSize.Small;
            metroLabel3.Name = "metroLabel3";
            metroLabel3.UseCustomBackColor = true;
            // 
            // metroLabel2
            // 
            resources.ApplyResources(metroLabel2, "metroLabel2");
            metroLabel2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(metroLabel2, 2);
            metroLabel2.FontSize = MetroFramework.MetroLabelSize.Small;
            metroLabel2.Name = "metroLabel2";
            metroLabel2.UseCustomBackColor = true;
            // 
            // metroButton1
            // 
            resources.ApplyResources(this.metroButton1, "metroButton1");
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // lbl_address
            // 
            resources.ApplyResources(this.lbl_address, "lbl_address");
            this.lbl_address.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_address, 2);
            this.lbl_address.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbl_address.Name = "lbl_address";
            this.lbl_address.UseCustomBackColor = true;
            // 
            // lbl_link2
            // 
            resources.ApplyResources(this.lbl_link2, "lbl_link2");
            this.lbl_link2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_link2, 3);
            this.lbl_link2.FontSize = MetroFramework.MetroLinkSize.Medium;
            this.lbl_link2.FontWeight = MetroFramework.MetroLinkWeight.Light;
            this.lbl_link2.Name = "lbl_link2";
            this.lbl_link2.UseCustomBackColor = true;
            this.lbl_link2.UseSelectable = true;
            this.lbl_link2.UseStyleColors = true;
            this.lbl_link2.Click += new System.EventHandler(this.metroLink1_Click);
            // 
            // lbl_infoAddress
            // 
            resources.ApplyResources(this.lbl_infoAddress, "lbl_infoAddress");
            this.lbl_infoAddress.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_infoAddress, 3);
            this.lbl_infoAddress.FontSize = MetroFramework.MetroLinkSize.Medium;
            this.lbl_infoAddress.FontWeight = MetroFramework.MetroLinkWeight.Light;
            this.lbl_infoAddress.Name = "lbl_infoAddress";
            this.lbl_infoAddress.UseCustomBackColor = true;
            this.lbl_infoAddress.UseSelectable = true;
            this.lbl_infoAddress.UseStyleColors = true;
            this.lbl_infoAddress.Click += new System.EventHandler(this.metroLink2_Click);
            // 
            // pict_logo
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pict_logo, 2);
            resources.ApplyResources(this.pict_logo, "pict_logo");
            this.pict_logo.Name = "pict_logo";
            this.pict_logo.TabStop = false;
            this.pict_logo.Click += new System.EventHandler(this.metroLink1_Click);
            // 
            // lbl_productorName
            // 
            resources.ApplyResources(this.lbl_productorName, "lbl_productorName");
            this.lbl_productorName.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_productorName, 2);
            this.lbl_productorName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lbl_productorName.Name = "lbl_productorName";
            this.lbl_productorName.UseCustomBackColor = true;
            // 
            // lbl_link1
            // 
            resources.ApplyResources(this.lbl_link1, "lbl_link1");
            this.lbl_link1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_link1, 3);
            this.lbl_link1.FontSize = MetroFramework.MetroLinkSize.Medium;
            this.lbl_link1.FontWeight = MetroFramework.MetroLinkWeight.Light;
            this.lbl_link1.Name = "lbl_link1";
            this.lbl_link1.UseCustomBackColor = true;
            this.lbl_link1.UseSelectable = true;
            this.lbl_link1.UseStyleColors = true;
            this.lbl_link1.Click += new System.EventHandler(this.metroLink3_Click);
            // 
            // lbl_fax
            // 
            resources.ApplyResources(this.lbl_fax, "lbl_fax");
            this.lbl_fax.BackColor = System.Drawing.Color.White;
            this.lbl_fax.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbl_fax.Name = "lbl_fax";
            this.lbl_fax.UseCustomBackColor = true;
            // 
            // lbl_phone
            // 
            resources.ApplyResources(this.lbl_phone, "lbl_phone");
            this.lbl_phone.BackColor = System.Drawing.Color.White;
            this.lbl_phone.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbl_phone.Name = "lbl_phone";
            this.lbl_phone.UseCustomBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(metroLabel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_link1, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_fax, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_link2, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.pict_logo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(metroLabel3, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_infoAddress, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbl_phone, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_productorName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_address, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pict_appLogo, 2, 1);
            this.tableLayoutPanel1.Controls.Add(metroLabel1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.metroButton1, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.mlb_appversion, 0, 11);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pict_appLogo
            // 
            resources.ApplyResources(this.pict_appLogo, "pict_appLogo");
            this.pict_appLogo.Name = "pict_appLogo";
            this.tableLayoutPanel1.SetRowSpan(this.pict_appLogo, 5);
            this.pict_appLogo.TabStop = false;
            this.pict_appLogo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.secretArea_MouseClick);
            // 
            // mlb_appversion
            // 
            resources.ApplyResources(this.mlb_appversion, "mlb_appversion");
            this.mlb_appversion.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.mlb_appversion, 2);
            this.mlb_appversion.FontSize = MetroFramework.MetroLabelSize.Small;
            this.mlb_appversion.Name = "mlb_appversion";
            // 
            // About
            // 
            this.AcceptButton = this.metroButton1;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.Name = "About";
            this.Resizable = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.About_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pict_logo)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict_appLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroLabel lbl_address;
        private MetroFramework.Controls.MetroLink lbl_link2;
        private MetroFramework.Controls.MetroLink lbl_infoAddress;
        private System.Windows.Forms.PictureBox pict_logo;
        private MetroFramework.Controls.MetroLabel lbl_productorName;
        private MetroFramework.Controls.MetroLink lbl_link1;
        private MetroFramework.Controls.MetroLabel lbl_fax;
        private MetroFramework.Controls.MetroLabel lbl_phone;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pict_appLogo;
        private MetroFramework.Controls.MetroLabel mlb_appversion;
    }
}
