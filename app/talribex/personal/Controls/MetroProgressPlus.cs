/*
 * Extends the Metro progress bar with a "not sure" mode for progress that cannot be measured. In
 * this mode the bar is recoloured and its value loops from 0 up to Maximum on a timer. Turning the
 * mode on starts the timer and switches to NotSureColor. Turning it off restores the style
 * captured at construction and stops the timer.
 */
using System.Windows.Forms;
using System.Timers;

namespace talribex.personal.Controls
{
    public class MetroProgressPlus : MetroFramework.Controls.MetroProgressBar, iResettable
    {
        #region Properties

        public int NotSureFrequency
        {
            get { return _freq; }
            set
            {
                _freq = value;
                // The interval is in milliseconds and also takes effect on a running timer.
                NotSureTimer.Interval = value;
            }
        }

        public MetroFramework.MetroColorStyle NotSureColor
        {
            get { return _notSureColor; }
            set
            {
                _notSureColor = value;
                // Applied at once only while the mode is on; otherwise it waits until the mode is
                // next switched on.
                if (_notSure)
                    Style = NotSureColor;
            }
        }

        public bool NotSure
        {
            get { return _notSure; }
            set
            {
                if (_notSure == value)
                    return;

                _notSure = value;
                // Each real switch restarts the bar from 0.
                Value = 0;

                if (value)
                {
                    NotSureTimer.Start();
                    Style = NotSureColor;
                }
                else
                {
                    Style = oldStyle;
                    NotSureTimer.Stop();
                }
            }
        }

        #endregion

        #region Fields

        readonly System.Timers.Timer NotSureTimer;
        readonly MetroFramework.MetroColorStyle oldStyle;
        private int _freq = 500;
        private bool _notSure;
        private MetroFramework.MetroColorStyle _notSureColor;
        private System.ComponentModel.IContainer components;

        #endregion

        public MetroProgressPlus()
        {
            InitializeComponent();
            oldStyle = Style;
            // Created after the field initialisers run, so the first interval is 500 ms.
            NotSureTimer = new System.Timers.Timer(NotSureFrequency);
            NotSureTimer.Elapsed += NotSureTimer_Elapsed;
        }

        #region Timer methods

        private void NotSureTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a pool thread, so the update is marshalled to
            // the UI thread with Invoke. When no marshalling is required, the tick does nothing.
            if (InvokeRequired)
                Invoke(new MethodInvoker(() =>
                {
                    // Steps by one each tick and wraps to 0 after reaching Maximum.
                    if (Value < Maximum)
                    {
                        Value++;
                    }
                    else
                    {
                        Value = 0;
                    }
                }
                ));
        }

        #endregion




        public void ClearData()
        {
            NotSure = false;
            Value = Minimum;
        }

        #region paintjunk
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }



        #endregion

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
            components = new System.ComponentModel.Container();
        }
    }
}
