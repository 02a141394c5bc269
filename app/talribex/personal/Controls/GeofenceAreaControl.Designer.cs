namespace talribex.personal.Controls
{
    partial class GeofenceAreaControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeofenceAreaControl));
            this.lbl_description = new MetroFramework.Controls.MetroLabel();
            this.mbut_save = new MetroFramework.Controls.MetroButton();
            this.mbut_del = new MetroFramework.Controls.MetroButton();
            this.lbl_lat_1 = new MetroFramework.Controls.MetroLabel();
            this.lbl_lat_2 = new MetroFramework.Controls.MetroLabel();
            this.lbl_lng_2 = new MetroFramework.Controls.MetroLabel();
            this.lbl_lng_1 = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // lbl_description
            // 
            resources.ApplyResources(this.lbl_description, "lbl_description");
            this.lbl_description.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_description.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lbl_description.Name = "lbl_description";
            this.lbl_description.UseCustomForeColor = true;
            this.lbl_description.Click += new System.EventHandler(this.lbl_description_Click);
            // 
            // mbut_save
            // 
            resources.ApplyResources(this.mbut_save, "mbut_save");
            this.mbut_save.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.mbut_save.Name = "mbut_save";
            this.mbut_save.UseSelectable = true;
            this.mbut_save.Click += new System.EventHandler(this.mbut_save_Click);
            // 
            // mbut_del
            // 
            resources.ApplyResources(this.mbut_del, "mbut_del");
            this.mbut_del.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.mbut_del.Name = "mbut_del";
            this.mbut_del.UseSelectable = true;
            this.mbut_del.Click += new System.EventHandler(this.mbut_del_Click);
            // 
            // lbl_lat_1
            // 
            resources.ApplyResources(this.lbl_lat_1, "lbl_lat_1");
            this.lbl_lat_1.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbl_lat_1.Name = "lbl_lat_1";
            // 
            // lbl_lat_2
            // 
            resources.ApplyResources(this.lbl_lat_2, "lbl_lat_2");
            this.lbl_lat_2.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbl_lat_2.Name = "lbl_lat_2";
            // 
            // lbl_lng_2
            // 
            resources.ApplyResources(this.lbl_lng_2, "lbl_lng_2");
            this.lbl_lng_2.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbl_lng_2.Name = "lbl_lng_2";
            // 
            // lbl_lng_1
            // 
            resources.ApplyResources(this.lbl_lng_1, "lbl_lng_1");
            this.lbl_lng_1.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbl_lng_1.Name = "lbl_lng_1";
            // 
            // GeofenceAreaControl
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_lng_2);
            this.Controls.Add(this.lbl_lng_1);
            this.Controls.Add(this.lbl_lat_2);
            this.Controls.Add(this.lbl_lat_1);
            this.Controls.Add(this.mbut_del);
            this.Controls.Add(this.mbut_save);
            this.Controls.Add(this.lbl_description);
            this.Name = "GeofenceAreaControl";
            this.Load += new System.EventHandler(this.GeofenceAreaControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroLabel lbl_description;
        private MetroFramework.Controls.MetroButton mbut_save;
        private MetroFramework.Controls.MetroButton mbut_del;
        private MetroFramework.Controls.MetroLabel lbl_lat_1;
        private MetroFramework.Controls.MetroLabel lbl_lat_2;
        private MetroFramework.Controls.MetroLabel lbl_lng_2;
        private MetroFramework.Controls.MetroLabel lbl_lng_1;
    }
}
