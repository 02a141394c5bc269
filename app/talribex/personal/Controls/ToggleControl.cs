/*
 * Wraps one on/off toggle so callers read and set its state through Checked, subscribe to its
 * state changes, and reset it to off with ClearData.
 */
using System;
using MetroFramework;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    public partial class ToggleControl : BaseControl, iResettable
    {
        [System.ComponentModel.Localizable(true)]
        public string OffString { get; set; } = "O";
        [System.ComponentModel.Localizable(true)]
        public string OnString { get; set; } = "|";
        /// <summary>
        /// Handlers are attached straight to the inner toggle, so the sender they receive is that
        /// toggle rather than this control.
        /// </summary>
        public event EventHandler CheckStateChanged
        {
            add { this.mTog_value.CheckStateChanged += value; }
            remove { this.mTog_value.CheckStateChanged -= value; }
        }

        public bool Checked { get => this.mTog_value.Checked; set => this.mTog_value.Checked = value; }

        public ToggleControl()
        {
            InitializeComponent();
        }

        public void ClearData()
        {
            this.mTog_value.Checked = false;
        }
    }
}
