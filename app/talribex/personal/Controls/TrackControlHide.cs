using System;
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    /// <summary>
    /// Text box with a min-max hint that expands into a trackbar; trackFilter stops the box and the
    /// track from rewriting each other.
    /// </summary>
    public class TrackControlHide : BaseControl, iResettable
    {
        /// <summary>
        /// Taken from the trackbar's own range at construction, so input is clamped before limits are set.
        /// </summary>
        private int _maxLevel = int.MaxValue;
        private int _minLevel = int.MinValue;
        private int _value;
        private bool trackFilter;

        /// <summary>
        /// initialize the control
        /// </summary>
        public TrackControlHide()
        {
            InitializeComponent();
            _maxLevel = mTrack.Maximum;
            _minLevel = mTrack.Minimum;
        }

        /// <summary>
        /// max value for the trackbar
        /// </summary>
        public int Maximum
        {
            get { return _maxLevel; }
            set
            {
                _maxLevel = value;
                mTrack.Maximum = value;
                ChangePrompt();
            }
        }

        /// <summary>
        /// min value for the trackbar
        /// </summary>
        public int Minimum
        {
            get { return _minLevel; }
            set
            {
                _minLevel = value;
                mTrack.Minimum = value;
                ChangePrompt();
            }
        }

        /// <summary>
        /// actual value of the control (menaging either the trackbar & the box value)
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                //Checks if value is within limit
                if (value > _maxLevel)
                {
                    value = _maxLevel;
                }
                else if (value < _minLevel)
                {
                    value = _minLevel;
                }
                _value = value;
                // Raised around both writes so the change handlers neither take the value back in
                // nor loop.
                trackFilter = true;
                mTrack.Value = value;
                mtb_val.Text = value.ToString();
                trackFilter = false;
            }
        }


        /// <summary>
        /// locks the track control so that no external actor can change min / max values
        /// </summary>
        [DefaultValue(false)]
        public bool ExternalMinMaxLock { get; set; }

        private void mTrack_ValueChanged(object sender, EventArgs e)
        {
            //assing the value only if this has been made by a physical action, if it's called by the
            //code it's filtered out,otherwise it will make loop

            if (!trackFilter)
            {
                _value = mTrack.Value;
                trackFilter = true;
                mtb_val.Text = _value.ToString();
                trackFilter = false;
            }
            mlb_val.Text = _value.ToString();
        }

        /// <summary>
        /// checks if the value if valid and set it
        /// </summary>
        private void mtb_val_TextChanged(object sender, EventArgs e)
        {
            if (!trackFilter)
            {
                // Empty text or a lone minus sign is an unfinished entry, so the value stays as it
                // was until a number parses.
                if (mtb_val.Text == "" || mtb_val.Text == "-") return;
                int val;
                if (int.TryParse(mtb_val.Text, out val))
                {
                    // Out-of-range input moves the track to the limit, but the box keeps the typed
                    // text until it is validated.
                    if (val > _maxLevel)
                    {
                        _value = _maxLevel;
                    }
                    else if (val < _minLevel)
                    {
                        _value = _minLevel;
                    }
                    else
                    {
                        _value = val;
                    }
                    trackFilter = true;
                    mTrack.Value = _value;
                    trackFilter = false;
                }
                else
                {
                    // Unparsable text is replaced by the current value; that text parses, so this
                    // does not repeat.
                    mtb_val.Text = Value.ToString();
                }
            }
            // A full-length entry is validated at once, e.g. with limits 0-100 typing 150 shows
            // 100.
            if (mtb_val.Text.Length == mtb_val.MaxLength)
            {
                mtb_val_ValidateHandle(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// starts trackbar
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            Expand(true);
            // The expanded table is wider, so the control is raised above its neighbours.
            BringToFront();
        }

        /// <summary>
        /// Collapses when the pointer leaves the trackbar.
        /// </summary>
        private void mTrack_Leave(object sender, EventArgs e)
        {
            Expand(false);
        }

        /// <summary>
        /// sets the value in the textbox
        /// </summary>
        private void mtb_val_ValidateHandle(object sender, EventArgs e)
        {
            // The track value is already clamped, so it is written back under the filter and the
            // caret goes to the end.
            trackFilter = true;
            mtb_val.Text = mTrack.Value.ToString();
            trackFilter = false;
            mtb_val.Select(mtb_val.Text.Length, 0);
        }

        /// <summary>
        /// check if the valid is valid if enter is hit
        /// </summary>
        private void mtb_val_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                mtb_val_ValidateHandle(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// switches between the textbox table and the trackbar table
        /// </summary>
        private void Expand(bool state)
        {
            mainTable.Visible = !state;
            secondaryTable.Visible = state;
        }

        /// <summary>
        /// change the prompt message & the maxLength of the textbox
        /// </summary>
        private void ChangePrompt()
        {
            //Changes Watermark based on new Max / Min
            mtb_val.WaterMark = String.Format("{0} - {1}", _minLevel, _maxLevel);
            // Length counts the minus sign: -50 to 100 gives 3.
            mtb_val.MaxLength = Math.Max(_minLevel.ToString().Length, _maxLevel.ToString().Length);
        }

        /// <summary>
        /// cleat the data to a "no data" condition
        /// </summary>
        public void ClearData()
        {
            // Empty text is ignored by the change handler; if the track then moves, its handler
            // writes the minimum into the box.
            mtb_val.Text = string.Empty;
            mTrack.Value = mTrack.Minimum;
        }

        /// <summary>
        /// safe setting minimum from an external call
        /// </summary>
        /// <param name="val"></param>
        public void SetMinimumFromExternal(int val)
        {
            // The lock only guards these two methods; Minimum and Maximum can still be set
            // directly.
            if (!ExternalMinMaxLock)
                Minimum = val;
        }

        /// <summary>
        /// safe setting maximum from an external call
        /// </summary>
        /// <param name="val"></param>
        public void SetMaximumFromExternal(int val)
        {
            if (!ExternalMinMaxLock)
                Maximum = val;
        }

        /// <summary>
        /// the control is worked tras having 2 overlapped tables, in the secondaertyTable we put
        /// the label & the mtrack but it is visible only after the button is clicked. So the width
        /// of the control (aticra) has to be the same of the "mainTable+some width"
        /// </summary>
        [DefaultValue(200)]
        public int ComboWidth
        {
            get { return mainTable.Width; }
            set
            {
                mainTable.Width = value;
                // The expanded table is 40 wider than the collapsed one, e.g. 200 gives 240.
                secondaryTable.Width = value + 40;
            }
        }

        #region Disipose,Initialize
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrackControlHide));
            this.mTrack = new MetroFramework.Controls.MetroTrackBar();
            this.mtb_val = new MetroFramework.Controls.MetroTextBox();
            this.mlb_val = new MetroFramework.Controls.MetroLabel();
            this.mainTable = new System.Windows.Forms.TableLayoutPanel();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.secondaryTable = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ControlsPanel.SuspendLayout();
            this.mainTable.SuspendLayout();
            this.secondaryTable.SuspendLayout();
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
            // mTrack
            // 
            resources.ApplyResources(this.mTrack, "mTrack");
            this.mTrack.BackColor = System.Drawing.Color.Transparent;
            this.mTrack.LargeChange = 2;
            this.mTrack.Name = "mTrack";
            this.mTrack.ValueChanged += new System.EventHandler(this.mTrack_ValueChanged);
            this.mTrack.MouseLeave += new System.EventHandler(this.mTrack_Leave);
            // 
            // mtb_val
            // 
            resources.ApplyResources(this.mtb_val, "mtb_val");
            // 
            // 
            // 
            this.mtb_val.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.mtb_val.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location")));
            this.mtb_val.CustomButton.Name = "";
            this.mtb_val.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size")));
            this.mtb_val.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtb_val.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.mtb_val.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtb_val.CustomButton.UseSelectable = true;
            this.mtb_val.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible")));
            this.mtb_val.FontSize = MetroFramework.MetroTextBoxSize.Small;
            this.mtb_val.Lines = new string[0];
            this.mtb_val.MaxLength = 32767;
            this.mtb_val.Name = "mtb_val";
            this.mtb_val.PasswordChar = '\0';
            this.mtb_val.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.mtb_val.SelectedText = "";
            this.mtb_val.SelectionLength = 0;
            this.mtb_val.SelectionStart = 0;
            this.mtb_val.ShortcutsEnabled = true;
            this.mtb_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_val.UseSelectable = true;
            this.mtb_val.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtb_val.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtb_val.TextChanged += new System.EventHandler(this.mtb_val_TextChanged);
            this.mtb_val.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mtb_val_KeyDown);
            this.mtb_val.Leave += new System.EventHandler(this.mtb_val_ValidateHandle);
            // 
            // mlb_val
            // 
            resources.ApplyResources(this.mlb_val, "mlb_val");
            this.mlb_val.FontSize = MetroFramework.MetroLabelSize.Small;
            this.mlb_val.Name = "mlb_val";
            // 
            // mainTable
            // 
            resources.ApplyResources(this.mainTable, "mainTable");
            this.mainTable.Controls.Add(this.metroButton1, 1, 0);
            this.mainTable.Controls.Add(this.mtb_val, 0, 0);
            this.mainTable.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.mainTable.Name = "mainTable";
            // 
            // metroButton1
            // 
            resources.ApplyResources(this.metroButton1, "metroButton1");
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // secondaryTable
            // 
            resources.ApplyResources(this.secondaryTable, "secondaryTable");
            this.secondaryTable.Controls.Add(this.mlb_val, 0, 0);
            this.secondaryTable.Controls.Add(this.mTrack, 1, 0);
            this.secondaryTable.Name = "secondaryTable";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.secondaryTable, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mainTable, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // TrackControlHide
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "TrackControlHide";
            this.ControlsPanel.ResumeLayout(false);
            this.ControlsPanel.PerformLayout();
            this.mainTable.ResumeLayout(false);
            this.secondaryTable.ResumeLayout(false);
            this.secondaryTable.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region WinForms
        private IContainer components;
        private MetroTrackBar mTrack;
        private MetroTextBox mtb_val;
        private MetroLabel mlb_val;
        private TableLayoutPanel mainTable;
        private MetroButton metroButton1;
        private TableLayoutPanel secondaryTable;
        private TableLayoutPanel tableLayoutPanel1;
        #endregion
    }



}
