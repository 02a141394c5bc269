namespace talribex.personal.Controls
{
    partial class PhoneRegionControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneRegionControl));
            this.mtl_description = new MetroFramework.Controls.MetroLabel();
            this.mcombo_val = new MetroFramework.Controls.MetroComboBox();
            this.orderContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.orderByNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orderByCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setCustomCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_notAvailable = new MetroFramework.Controls.MetroLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ControlsPanel.SuspendLayout();
            this.orderContextMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.Controls.Add(this.tableLayoutPanel1);
            this.ControlsPanel.HorizontalScrollbarSize = 12;
            resources.ApplyResources(this.ControlsPanel, "ControlsPanel");
            this.ControlsPanel.VerticalScrollbarSize = 12;
            // 
            // mtl_description
            // 
            resources.ApplyResources(this.mtl_description, "mtl_description");
            this.mtl_description.Name = "mtl_description";
            this.mtl_description.WrapToLine = true;
            // 
            // mcombo_val
            // 
            resources.ApplyResources(this.mcombo_val, "mcombo_val");
            this.mcombo_val.ContextMenuStrip = this.orderContextMenu;
            this.mcombo_val.Name = "mcombo_val";
            this.mcombo_val.UseSelectable = true;
            this.mcombo_val.SelectedIndexChanged += new System.EventHandler(this.mcombo_val_SelectedIndexChanged);
            // 
            // orderContextMenu
            // 
            this.orderContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.orderByNameToolStripMenuItem,
            this.orderByCodeToolStripMenuItem,
            this.setCustomCodeToolStripMenuItem});
            this.orderContextMenu.Name = "orderContextMenu";
            resources.ApplyResources(this.orderContextMenu, "orderContextMenu");
            // 
            // orderByNameToolStripMenuItem
            // 
            this.orderByNameToolStripMenuItem.Name = "orderByNameToolStripMenuItem";
            resources.ApplyResources(this.orderByNameToolStripMenuItem, "orderByNameToolStripMenuItem");
            this.orderByNameToolStripMenuItem.Click += new System.EventHandler(this.orderByNameToolStripMenuItem_Click);
            // 
            // orderByCodeToolStripMenuItem
            // 
            this.orderByCodeToolStripMenuItem.Name = "orderByCodeToolStripMenuItem";
            resources.ApplyResources(this.orderByCodeToolStripMenuItem, "orderByCodeToolStripMenuItem");
            this.orderByCodeToolStripMenuItem.Click += new System.EventHandler(this.orderByCodeToolStripMenuItem_Click);
            // 
            // setCustomCodeToolStripMenuItem
            // 
            this.setCustomCodeToolStripMenuItem.Name = "setCustomCodeToolStripMenuItem";
            resources.ApplyResources(this.setCustomCodeToolStripMenuItem, "setCustomCodeToolStripMenuItem");
            this.setCustomCodeToolStripMenuItem.Click += new System.EventHandler(this.setCustomCodeToolStripMenuItem_Click);
            // 
            // lbl_notAvailable
            // 
            resources.ApplyResources(this.lbl_notAvailable, "lbl_notAvailable");
            this.lbl_notAvailable.FontSize = MetroFramework.MetroLabelSize.Small;
            this.lbl_notAvailable.Name = "lbl_notAvailable";
            this.lbl_notAvailable.Style = MetroFramework.MetroColorStyle.Silver;
            this.lbl_notAvailable.UseStyleColors = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.mcombo_val, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // PhoneRegionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "PhoneRegionControl";
            this.Controls.SetChildIndex(this.ControlsPanel, 0);
            this.ControlsPanel.ResumeLayout(false);
            this.ControlsPanel.PerformLayout();
            this.orderContextMenu.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel mtl_description;
        private MetroFramework.Controls.MetroComboBox mcombo_val;
        private MetroFramework.Controls.MetroLabel lbl_notAvailable;
        private System.Windows.Forms.ContextMenuStrip orderContextMenu;
        private System.Windows.Forms.ToolStripMenuItem orderByNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orderByCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setCustomCodeToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
