using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    /// <summary>
    /// this is a simple control that is composed by a trackbar and a label, it works like a spinner
    /// </summary>
    public class TrackControl : MetroUserControl,iResettable
    {
        private int _maxLevel;
        private int _minLevel;
        private int _value;

        /// <summary>
        /// initialize the control
        /// </summary>
        public TrackControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// max value for the track bar
        /// </summary>
        public int Maximum
        {
            get { return _maxLevel; }
            set
            {
                _maxLevel = value;
                // The track only takes a maximum above the current Minimum; the stored value is
                // kept either way, so Maximum can differ from the track's own limit.
                if (value > Minimum)
                {
                    mTrack.Maximum = value;
                }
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
                // Mirrors Maximum: from 0-0, setting Minimum to 5 first is stored but not applied,
                // so raise Maximum first.
                if (value < Maximum)
                {
                    mTrack.Minimum = value;
                }
            }
        }

        /// <summary>
        /// value for the trackbar
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                // Not clamped here; the value goes to the track as given.
                _value = value;
                mTrack.Value = value;
                mLabel.Text = value.ToString();
            }
        }
        private void mTrack_ValueChanged(object sender, EventArgs e)
        {
            // Runs for code and user changes alike, keeping the label in step.
            _value = mTrack.Value;
            mLabel.Text = _value.ToString();
        }

        /// <summary>
        /// clear the data in the trackbar & label
        /// </summary>
        public void ClearData()
        {
            // The label follows only if the track value actually changes.
            mTrack.Value = mTrack.Minimum;
        }


        #region Dispose,Initialize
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
            this.mLabel = new MetroFramework.Controls.MetroLabel();
            this.mTrack = new MetroFramework.Controls.MetroTrackBar();
            this.SuspendLayout();
            // 
            // mLabel
            // 
            this.mLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.mLabel.FontSize = MetroFramework.MetroLabelSize.Small;
            this.mLabel.Location = new System.Drawing.Point(191, 1);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(39, 28);
            this.mLabel.TabIndex = 29;
            this.mLabel.Text = "-";
            this.mLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mTrack
            // 
            this.mTrack.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.mTrack.BackColor = System.Drawing.Color.Transparent;
            this.mTrack.DisplayFocus = true;
            this.mTrack.LargeChange = 1;
            this.mTrack.Location = new System.Drawing.Point(3, 0);
            this.mTrack.Name = "mTrack";
            
            this.mTrack.Size = new Size(182, 29);
            this.mTrack.TabIndex = 28;
            this.mTrack.ValueChanged += new System.EventHandler(this.mTrack_ValueChanged);
            // 
            // TrackControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mLabel);
            this.Controls.Add(this.mTrack);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new Size(2000, 29);
            this.MinimumSize = new Size(0, 29);
            this.Name = "TrackControl";
            this.Size = new Size(230, 29);
            
            this.ResumeLayout(false);

        }

        #endregion

        #region Winforms
        private IContainer components;
        private MetroLabel mLabel;
        private MetroTrackBar mTrack;
        #endregion
    }
}
