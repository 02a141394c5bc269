using System.Drawing;
using System.Windows.Forms;
using talribex.T_controls;
using GMap.NET.WindowsForms;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    partial class GeofenceControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeofenceControl));
            this.mtb_mapSearch = new MetroFramework.Controls.MetroTextBox();
            this.map = new GMapControl();
            this.metroTrackBar1 = new MetroFramework.Controls.MetroTrackBar();
            this.lbl_zoom = new System.Windows.Forms.Label();
            this.combo_mapProviderSelector = new MetroFramework.Controls.MetroComboBox();
            this.mBut_autoZoom = new MetroFramework.Controls.MetroButton();
            this.mbut_go = new MetroFramework.Controls.MetroButton();
            this.lbl_notAvailable = new MetroFramework.Controls.MetroLabel();
            this.panel_manual = new System.Windows.Forms.Panel();
            this.manual_lon_2 = new talribex.T_controls.MetroTextBoxWithRules();
            this.manual_lat_2 = new talribex.T_controls.MetroTextBoxWithRules();
            this.manual_lon_1 = new talribex.T_controls.MetroTextBoxWithRules();
            this.manual_lat_1 = new talribex.T_controls.MetroTextBoxWithRules();
            this.butt_manualSet = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.geoArea5 = new GeofenceAreaControl();
            this.geoArea4 = new GeofenceAreaControl();
            this.geoArea3 = new GeofenceAreaControl();
            this.geoArea2 = new GeofenceAreaControl();
            this.geoArea1 = new GeofenceAreaControl();
            MetroFramework.Controls.MetroLabel label6 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel1 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel7 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel2 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel3 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel4 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel5 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel6 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel12 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel11 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel10 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel9 = new MetroFramework.Controls.MetroLabel();
            MetroFramework.Controls.MetroLabel metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.panel_manual.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            label6.Name = "label6";
            label6.UseStyleColors = true;
            // 
            // metroLabel1
            // 
            resources.ApplyResources(metroLabel1, "metroLabel1");
            this.tableLayoutPanel1.SetColumnSpan(metroLabel1, 4);
            metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            metroLabel1.Name = "metroLabel1";
            metroLabel1.UseStyleColors = true;
            // 
            // metroLabel7
            // 
            this.tableLayoutPanel1.SetColumnSpan(metroLabel7, 2);
            resources.ApplyResources(metroLabel7, "metroLabel7");
            metroLabel7.Name = "metroLabel7";
            // 
            // metroLabel2
            // 
            this.tableLayoutPanel1.SetColumnSpan(metroLabel2, 2);
            resources.ApplyResources(metroLabel2, "metroLabel2");
            metroLabel2.Name = "metroLabel2";
            // 
            // metroLabel3
            // 
            resources.ApplyResources(metroLabel3, "metroLabel3");
            metroLabel3.FontSize = MetroFramework.MetroLabelSize.Small;
            metroLabel3.Name = "metroLabel3";
            metroLabel3.UseStyleColors = true;
            // 
            // metroLabel4
            // 
            resources.ApplyResources(metroLabel4, "metroLabel4");
            metroLabel4.FontSize = MetroFramework.MetroLabelSize.Small;
            metroLabel4.Name = "metroLabel4";
            metroLabel4.UseStyleColors = true;
            // 
            // metroLabel5
            // 
            resources.ApplyResources(metroLabel5, "metroLabel5");
            metroLabel5.FontSize = MetroFramework.MetroLabelSize.Small;
            metroLabel5.Name = "metroLabel5";
            metroLabel5.UseStyleColors = true;
            // 
            // metroLabel6
            // 
            resources.ApplyResources(metroLabel6, "metroLabel6");
            metroLabel6.FontSize = MetroFramework.MetroLabelSize.Small;
            metroLabel6.Name = "metroLabel6";
            metroLabel6.UseStyleColors = true;
            // 
            // metroLabel12
            // 
            metroLabel12.FontSize = MetroFramework.MetroLabelSize.Small;
            resources.ApplyResources(metroLabel12, "metroLabel12");
            metroLabel12.Name = "metroLabel12";
            // 
            // metroLabel11
            // 
            metroLabel11.FontSize = MetroFramework.MetroLabelSize.Small;
            resources.ApplyResources(metroLabel11, "metroLabel11");
            metroLabel11.Name = "metroLabel11";
            // 
            // metroLabel10
            // 
            resources.ApplyResources(metroLabel10, "metroLabel10");
            metroLabel10.Name = "metroLabel10";
            // 
            // metroLabel9
            // 
            resources.ApplyResources(metroLabel9, "metroLabel9");
            metroLabel9.Name = "metroLabel9";
            // 
            // metroLabel8
            // 
            resources.ApplyResources(metroLabel8, "metroLabel8");
            metroLabel8.Name = "metroLabel8";
            // 
            // mtb_mapSearch
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.mtb_mapSearch, 4);
            // 
            // 
            // 
            this.mtb_mapSearch.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.mtb_mapSearch.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
            this.mtb_mapSearch.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location")));
            this.mtb_mapSearch.CustomButton.Name = "";
            this.mtb_mapSearch.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size")));
            this.mtb_mapSearch.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtb_mapSearch.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.mtb_mapSearch.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtb_mapSearch.CustomButton.UseSelectable = true;
            this.mtb_mapSearch.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible")));
            resources.ApplyResources(this.mtb_mapSearch, "mtb_mapSearch");
            this.mtb_mapSearch.Lines = new string[0];
            this.mtb_mapSearch.MaxLength = 32767;
            this.mtb_mapSearch.Name = "mtb_mapSearch";
            this.mtb_mapSearch.PasswordChar = '\0';
            this.mtb_mapSearch.PromptText = "Indirizzo o località";
            this.mtb_mapSearch.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtb_mapSearch.SelectedText = "";
            this.mtb_mapSearch.SelectionLength = 0;
            this.mtb_mapSearch.SelectionStart = 0;
            this.mtb_mapSearch.ShortcutsEnabled = true;
            this.mtb_mapSearch.UseSelectable = true;
            this.mtb_mapSearch.WaterMark = "Indirizzo o località";
            this.mtb_mapSearch.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtb_mapSearch.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtb_mapSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mtb_mapSearch_KeyDown);
            // 
            // map
            // 
            this.map.Bearing = 0F;
            this.map.CanDragMap = true;
            this.tableLayoutPanel1.SetColumnSpan(this.map, 3);
            this.map.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.map, "map");
            this.map.EmptyTileColor = System.Drawing.Color.Navy;
            this.map.GrayScaleMode = true;
            this.map.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
            this.map.LevelsKeepInMemmory = 5;
            this.map.MarkersEnabled = true;
            this.map.MaxZoom = 25;
            this.map.MinZoom = 4;
            this.map.MouseWheelZoomEnabled = true;
            this.map.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionWithoutCenter;
            this.map.Name = "map";
            this.map.NegativeMode = false;
            this.map.PolygonsEnabled = true;
            this.map.RetryLoadTile = 0;
            this.map.RoutesEnabled = true;
            this.tableLayoutPanel1.SetRowSpan(this.map, 11);
            this.map.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.map.SelectedAreaFillColor = System.Drawing.Color.Silver;
            this.map.ShowTileGridLines = false;
            this.map.Zoom = 10D;
            this.map.OnPolygonClick += new GMap.NET.WindowsForms.PolygonClick(this.map_OnPolygonClick);
            this.map.OnSelectionChange += new GMap.NET.WindowsForms.SelectionChange(this.map_OnSelectionChange);
            this.map.OnPolygonEnter += new GMap.NET.WindowsForms.PolygonEnter(this.map_OnPolygonEnter);
            this.map.OnPolygonLeave += new GMap.NET.WindowsForms.PolygonLeave(this.map_OnPolygonLeave);
            this.map.DoubleClick += new System.EventHandler(this.map_DoubleClick);
            this.map.MouseDown += new System.Windows.Forms.MouseEventHandler(this.map_MouseDown);
            this.map.MouseMove += new System.Windows.Forms.MouseEventHandler(this.map_MouseMove);
            this.map.MouseUp += new System.Windows.Forms.MouseEventHandler(this.map_MouseUp);
            // 
            // metroTrackBar1
            // 
            this.metroTrackBar1.BackColor = System.Drawing.Color.Transparent;
            this.metroTrackBar1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.metroTrackBar1, "metroTrackBar1");
            this.metroTrackBar1.LargeChange = 1;
            this.metroTrackBar1.Maximum = 25;
            this.metroTrackBar1.Minimum = 1;
            this.metroTrackBar1.MouseWheelBarPartitions = 1;
            this.metroTrackBar1.Name = "metroTrackBar1";
            this.metroTrackBar1.Value = 10;
            this.metroTrackBar1.ValueChanged += new System.EventHandler(this.metroTrackBar1_ValueChanged);
            // 
            // lbl_zoom
            // 
            this.lbl_zoom.BackColor = System.Drawing.Color.Transparent;
            this.lbl_zoom.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.lbl_zoom, "lbl_zoom");
            this.lbl_zoom.Name = "lbl_zoom";
            // 
            // combo_mapProviderSelector
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.combo_mapProviderSelector, 4);
            resources.ApplyResources(this.combo_mapProviderSelector, "combo_mapProviderSelector");
            this.combo_mapProviderSelector.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.combo_mapProviderSelector.FormattingEnabled = true;
            this.combo_mapProviderSelector.Items.AddRange(new object[] {
            resources.GetString("combo_mapProviderSelector.Items"),
            resources.GetString("combo_mapProviderSelector.Items1"),
            resources.GetString("combo_mapProviderSelector.Items2"),
            resources.GetString("combo_mapProviderSelector.Items3"),
            resources.GetString("combo_mapProviderSelector.Items4"),
            resources.GetString("combo_mapProviderSelector.Items5"),
            resources.GetString("combo_mapProviderSelector.Items6"),
            resources.GetString("combo_mapProviderSelector.Items7"),
            resources.GetString("combo_mapProviderSelector.Items8"),
            resources.GetString("combo_mapProviderSelector.Items9"),
            resources.GetString("combo_mapProviderSelector.Items10"),
            resources.GetString("combo_mapProviderSelector.Items11")});
            this.combo_mapProviderSelector.Name = "combo_mapProviderSelector";
            this.combo_mapProviderSelector.UseSelectable = true;
            this.combo_mapProviderSelector.SelectedIndexChanged += new System.EventHandler(this.combo_mapProviderSelector_SelectedIndexChanged);
            // 
            // mBut_autoZoom
            // 
            resources.ApplyResources(this.mBut_autoZoom, "mBut_autoZoom");
            this.mBut_autoZoom.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.mBut_autoZoom.Name = "mBut_autoZoom";
            this.mBut_autoZoom.UseSelectable = true;
            this.mBut_autoZoom.Click += new System.EventHandler(this.mBut_autoZoom_Click);
            // 
            // mbut_go
            // 
            resources.ApplyResources(this.mbut_go, "mbut_go");
            this.mbut_go.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.mbut_go.Name = "mbut_go";
            this.mbut_go.UseSelectable = true;
            this.mbut_go.Click += new System.EventHandler(this.mbut_go_Click);
            // 
            // lbl_notAvailable
            // 
            this.lbl_notAvailable.BackColor = System.Drawing.Color.White;
            this.lbl_notAvailable.FontSize = MetroFramework.MetroLabelSize.Small;
            resources.ApplyResources(this.lbl_notAvailable, "lbl_notAvailable");
            this.lbl_notAvailable.Name = "lbl_notAvailable";
            this.lbl_notAvailable.Style = MetroFramework.MetroColorStyle.Silver;
            this.lbl_notAvailable.UseStyleColors = true;
            // 
            // panel_manual
            // 
            this.panel_manual.Controls.Add(metroLabel12);
            this.panel_manual.Controls.Add(metroLabel11);
            this.panel_manual.Controls.Add(metroLabel10);
            this.panel_manual.Controls.Add(metroLabel9);
            this.panel_manual.Controls.Add(metroLabel8);
            this.panel_manual.Controls.Add(this.manual_lon_2);
            this.panel_manual.Controls.Add(this.manual_lat_2);
            this.panel_manual.Controls.Add(this.manual_lon_1);
            this.panel_manual.Controls.Add(this.manual_lat_1);
            this.panel_manual.Controls.Add(this.butt_manualSet);
            this.panel_manual.Controls.Add(this.metroButton1);
            resources.ApplyResources(this.panel_manual, "panel_manual");
            this.panel_manual.Name = "panel_manual";
            this.panel_manual.VisibleChanged += new System.EventHandler(this.panel_manual_VisibleChanged);
            // 
            // manual_lon_2
            // 
            this.manual_lon_2.AllowEmpty = true;
            this.manual_lon_2.CheckActive = true;
            // 
            // 
            // 
            this.manual_lon_2.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.manual_lon_2.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode1")));
            this.manual_lon_2.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location1")));
            this.manual_lon_2.CustomButton.Name = "";
            this.manual_lon_2.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size1")));
            this.manual_lon_2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.manual_lon_2.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.manual_lon_2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.manual_lon_2.CustomButton.UseSelectable = true;
            this.manual_lon_2.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible1")));
            this.manual_lon_2.DisabledBackColor = System.Drawing.Color.White;
            this.manual_lon_2.DisabledForeColor = System.Drawing.Color.Gray;
            this.manual_lon_2.ErrorBackColor = System.Drawing.Color.NavajoWhite;
            this.manual_lon_2.ErrorForeColor = System.Drawing.Color.Red;
            this.manual_lon_2.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.manual_lon_2.Lines = new string[0];
            resources.ApplyResources(this.manual_lon_2, "manual_lon_2");
            this.manual_lon_2.MaxLength = 10;
            this.manual_lon_2.Name = "manual_lon_2";
            this.manual_lon_2.NormalBackColor = System.Drawing.Color.White;
            this.manual_lon_2.NormalForeColor = System.Drawing.Color.Black;
            this.manual_lon_2.PasswordChar = '\0';
            this.manual_lon_2.Reversed = false;
            this.manual_lon_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.manual_lon_2.SelectedText = "";
            this.manual_lon_2.SelectionLength = 0;
            this.manual_lon_2.SelectionStart = 0;
            this.manual_lon_2.ShortcutsEnabled = true;
            this.manual_lon_2.Tag = "PARAM_TELEPHONE_NUMBER_1";
            this.manual_lon_2.UseCustomBackColor = true;
            this.manual_lon_2.UseCustomForeColor = true;
            this.manual_lon_2.UseSelectable = true;
            this.manual_lon_2.ValidSet = "^[0-9\\.\\-,]+$";
            this.manual_lon_2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.manual_lon_2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // manual_lat_2
            // 
            this.manual_lat_2.AllowEmpty = true;
            this.manual_lat_2.CheckActive = true;
            // 
            // 
            // 
            this.manual_lat_2.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            this.manual_lat_2.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode2")));
            this.manual_lat_2.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location2")));
            this.manual_lat_2.CustomButton.Name = "";
            this.manual_lat_2.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size2")));
            this.manual_lat_2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.manual_lat_2.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex2")));
            this.manual_lat_2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.manual_lat_2.CustomButton.UseSelectable = true;
            this.manual_lat_2.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible2")));
            this.manual_lat_2.DisabledBackColor = System.Drawing.Color.White;
            this.manual_lat_2.DisabledForeColor = System.Drawing.Color.Gray;
            this.manual_lat_2.ErrorBackColor = System.Drawing.Color.NavajoWhite;
            this.manual_lat_2.ErrorForeColor = System.Drawing.Color.Red;
            this.manual_lat_2.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.manual_lat_2.Lines = new string[0];
            resources.ApplyResources(this.manual_lat_2, "manual_lat_2");
            this.manual_lat_2.MaxLength = 10;
            this.manual_lat_2.Name = "manual_lat_2";
            this.manual_lat_2.NormalBackColor = System.Drawing.Color.White;
            this.manual_lat_2.NormalForeColor = System.Drawing.Color.Black;
            this.manual_lat_2.PasswordChar = '\0';
            this.manual_lat_2.Reversed = false;
            this.manual_lat_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.manual_lat_2.SelectedText = "";
            this.manual_lat_2.SelectionLength = 0;
            this.manual_lat_2.SelectionStart = 0;
            this.manual_lat_2.ShortcutsEnabled = true;
            this.manual_lat_2.Tag = "PARAM_TELEPHONE_NUMBER_1";
            this.manual_lat_2.UseCustomBackColor = true;
            this.manual_lat_2.UseCustomForeColor = true;
            this.manual_lat_2.UseSelectable = true;
            this.manual_lat_2.ValidSet = "^[0-9\\.\\-,]+$";
            this.manual_lat_2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.manual_lat_2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // manual_lon_1
            // 
            this.manual_lon_1.AllowEmpty = true;
            this.manual_lon_1.CheckActive = true;
            // 
            // 
            // 
            this.manual_lon_1.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
            this.manual_lon_1.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode3")));
            this.manual_lon_1.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location3")));
            this.manual_lon_1.CustomButton.Name = "";
            this.manual_lon_1.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size3")));
            this.manual_lon_1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.manual_lon_1.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex3")));
            this.manual_lon_1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.manual_lon_1.CustomButton.UseSelectable = true;
            this.manual_lon_1.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible3")));
            this.manual_lon_1.DisabledBackColor = System.Drawing.Color.White;
            this.manual_lon_1.DisabledForeColor = System.Drawing.Color.Gray;
            this.manual_lon_1.ErrorBackColor = System.Drawing.Color.NavajoWhite;
            this.manual_lon_1.ErrorForeColor = System.Drawing.Color.Red;
            this.manual_lon_1.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.manual_lon_1.Lines = new string[0];
            resources.ApplyResources(this.manual_lon_1, "manual_lon_1");
            this.manual_lon_1.MaxLength = 10;
            this.manual_lon_1.Name = "manual_lon_1";
            this.manual_lon_1.NormalBackColor = System.Drawing.Color.White;
            this.manual_lon_1.NormalForeColor = System.Drawing.Color.Black;
            this.manual_lon_1.PasswordChar = '\0';
            this.manual_lon_1.Reversed = false;
            this.manual_lon_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.manual_lon_1.SelectedText = "";
            this.manual_lon_1.SelectionLength = 0;
            this.manual_lon_1.SelectionStart = 0;
            this.manual_lon_1.ShortcutsEnabled = true;
            this.manual_lon_1.Tag = "PARAM_TELEPHONE_NUMBER_1";
            this.manual_lon_1.UseCustomBackColor = true;
            this.manual_lon_1.UseCustomForeColor = true;
            this.manual_lon_1.UseSelectable = true;
            this.manual_lon_1.ValidSet = "^[0-9\\.\\-,]+$";
            this.manual_lon_1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.manual_lon_1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // manual_lat_1
            // 
            this.manual_lat_1.AllowEmpty = true;
            this.manual_lat_1.CheckActive = true;
            // 
            // 
            // 
            this.manual_lat_1.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image4")));
            this.manual_lat_1.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode4")));
            this.manual_lat_1.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location4")));
            this.manual_lat_1.CustomButton.Name = "";
            this.manual_lat_1.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size4")));
            this.manual_lat_1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.manual_lat_1.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex4")));
            this.manual_lat_1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.manual_lat_1.CustomButton.UseSelectable = true;
            this.manual_lat_1.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible4")));
            this.manual_lat_1.DisabledBackColor = System.Drawing.Color.White;
            this.manual_lat_1.DisabledForeColor = System.Drawing.Color.Gray;
            this.manual_lat_1.ErrorBackColor = System.Drawing.Color.NavajoWhite;
            this.manual_lat_1.ErrorForeColor = System.Drawing.Color.Red;
            this.manual_lat_1.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.manual_lat_1.Lines = new string[0];
            resources.ApplyResources(this.manual_lat_1, "manual_lat_1");
            this.manual_lat_1.MaxLength = 10;
            this.manual_lat_1.Name = "manual_lat_1";
            this.manual_lat_1.NormalBackColor = System.Drawing.Color.White;
            this.manual_lat_1.NormalForeColor = System.Drawing.Color.Black;
            this.manual_lat_1.PasswordChar = '\0';
            this.manual_lat_1.Reversed = false;
            this.manual_lat_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.manual_lat_1.SelectedText = "";
            this.manual_lat_1.SelectionLength = 0;
            this.manual_lat_1.SelectionStart = 0;
            this.manual_lat_1.ShortcutsEnabled = true;
            this.manual_lat_1.Tag = "PARAM_TELEPHONE_NUMBER_1";
            this.manual_lat_1.UseCustomBackColor = true;
            this.manual_lat_1.UseCustomForeColor = true;
            this.manual_lat_1.UseSelectable = true;
            this.manual_lat_1.ValidSet = "^[0-9\\.\\-,]+$";
            this.manual_lat_1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.manual_lat_1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // butt_manualSet
            // 
            resources.ApplyResources(this.butt_manualSet, "butt_manualSet");
            this.butt_manualSet.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.butt_manualSet.Name = "butt_manualSet";
            this.butt_manualSet.Style = MetroFramework.MetroColorStyle.Yellow;
            this.butt_manualSet.UseSelectable = true;
            this.butt_manualSet.Click += new System.EventHandler(this.butt_manualSet_Click);
            // 
            // metroButton1
            // 
            resources.ApplyResources(this.metroButton1, "metroButton1");
            this.metroButton1.BackColor = System.Drawing.Color.Red;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(metroLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.geoArea5, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.map, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.geoArea4, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.geoArea3, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.combo_mapProviderSelector, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.geoArea2, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.geoArea1, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.mtb_mapSearch, 3, 2);
            this.tableLayoutPanel1.Controls.Add(label6, 1, 4);
            this.tableLayoutPanel1.Controls.Add(metroLabel2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(metroLabel3, 2, 4);
            this.tableLayoutPanel1.Controls.Add(metroLabel4, 3, 4);
            this.tableLayoutPanel1.Controls.Add(metroLabel7, 1, 1);
            this.tableLayoutPanel1.Controls.Add(metroLabel6, 6, 4);
            this.tableLayoutPanel1.Controls.Add(metroLabel5, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.metroTrackBar1, 10, 11);
            this.tableLayoutPanel1.Controls.Add(this.lbl_zoom, 9, 11);
            this.tableLayoutPanel1.Controls.Add(this.mbut_go, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.mBut_autoZoom, 11, 11);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // geoArea5
            // 
            resources.ApplyResources(this.geoArea5, "geoArea5");
            this.geoArea5.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.geoArea5, 7);
            this.geoArea5.ID = 4;
            this.geoArea5.Name = "geoArea5";
            this.geoArea5.UseSelectable = true;
            // 
            // geoArea4
            // 
            resources.ApplyResources(this.geoArea4, "geoArea4");
            this.geoArea4.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.geoArea4, 7);
            this.geoArea4.ID = 3;
            this.geoArea4.Name = "geoArea4";
            this.geoArea4.UseSelectable = true;
            // 
            // geoArea3
            // 
            resources.ApplyResources(this.geoArea3, "geoArea3");
            this.geoArea3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.geoArea3, 7);
            this.geoArea3.ID = 2;
            this.geoArea3.Name = "geoArea3";
            this.geoArea3.UseSelectable = true;
            // 
            // geoArea2
            // 
            resources.ApplyResources(this.geoArea2, "geoArea2");
            this.geoArea2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.geoArea2, 7);
            this.geoArea2.ID = 1;
            this.geoArea2.Name = "geoArea2";
            this.geoArea2.UseSelectable = true;
            // 
            // geoArea1
            // 
            resources.ApplyResources(this.geoArea1, "geoArea1");
            this.geoArea1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.geoArea1, 7);
            this.geoArea1.ID = 0;
            this.geoArea1.Name = "geoArea1";
            this.geoArea1.UseSelectable = true;
            // 
            // GeofenceControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_manual);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lbl_notAvailable);
            this.Name = "GeofenceControl";
            this.Load += new System.EventHandler(this.GeofenceControl_Load);
            this.panel_manual.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GeofenceAreaControl geoArea1;
        private GeofenceAreaControl geoArea2;
        private GeofenceAreaControl geoArea3;
        private GeofenceAreaControl geoArea4;
        private MetroTextBox mtb_mapSearch;
        private GMapControl map;
        private MetroTrackBar metroTrackBar1;
        private Label lbl_zoom;
        private MetroComboBox combo_mapProviderSelector;
        private MetroButton mBut_autoZoom;
        private MetroButton mbut_go;
        private MetroLabel lbl_notAvailable;
        private GeofenceAreaControl geoArea5;
        private Panel panel_manual;
        private MetroButton butt_manualSet;
        private MetroButton metroButton1;
        private MetroTextBoxWithRules manual_lon_2;
        private MetroTextBoxWithRules manual_lat_2;
        private MetroTextBoxWithRules manual_lon_1;
        private MetroTextBoxWithRules manual_lat_1;
        private TableLayoutPanel tableLayoutPanel1;
    }
}
