/*
 * Groups eight toggles stacked in one table column and packs their checked states into a single
 * byte. Each toggle's Tag holds its bit position, "0" for the first through "7" for the eighth,
 * and the Value getter and setter read that Tag to map toggles to bits. The numbered Description,
 * Checked and Enabled properties pass straight through to toggle n, which owns bit n-1. Lock and
 * ClearData fan out to all eight toggles, though ClearData leaves disabled ones untouched.
 */
using System;
using MetroFramework;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    public partial class FlagsControl : MetroUserControl, iResettable
    {
        /// <summary>
        /// Starts true before any Lock call, whatever the toggles' own state. After Lock it copies
        /// only the first toggle's lock state.
        /// </summary>
        public bool IsLocked { get; private set; } = true;

        /// <summary>
        /// Localizable lets the designer keep a label per culture in the resource file; the same
        /// holds for the other seven Description properties.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string Description_1
        {
            get
            {
                return this.toggleControl1.Description;
            }
            set
            {
                (this.toggleControl1).Description = value;
            }
        }
        /// <summary>
        /// First toggle, Tag 0: when checked it adds 1 to Value.
        /// </summary>
        public bool Checked_1
        {
            get
            {
                return (this.toggleControl1).Checked;
            }
            set
            {
                (this.toggleControl1).Checked = value;
            }
        }

        /// <summary>
        /// Disabling a toggle keeps ClearData from resetting it, but it still counts in Value and
        /// is still overwritten by the Value setter.
        /// </summary>
        public bool Enabled_1
        {
            get
            {
                return (this.toggleControl1).Enabled;
            }
            set
            {
                (this.toggleControl1).Enabled = value;
            }
        }
        /// <summary>
        /// Second toggle, Tag 1, worth 2 in Value.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string Description_2
        {
            get
            {
                return this.toggleControl2.Description;
            }
            set
            {
                (this.toggleControl2).Description = value;
            }
        }
        public bool Checked_2
        {
            get
            {
                return (this.toggleControl2).Checked;
            }
            set
            {
                (this.toggleControl2).Checked = value;
            }
        }

        public bool Enabled_2
        {
            get
            {
                return (this.toggleControl2).Enabled;
            }
            set
            {
                (this.toggleControl2).Enabled = value;
            }
        }

        /// <summary>
        /// Third toggle, Tag 2, worth 4 in Value.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string Description_3
        {
            get
            {
                return this.toggleControl3.Description;
            }
            set
            {
                (this.toggleControl3).Description = value;
            }
        }
        public bool Checked_3
        {
            get
            {
                return (this.toggleControl3).Checked;
            }
            set
            {
                (this.toggleControl3).Checked = value;
            }
        }

        public bool Enabled_3
        {
            get
            {
                return (this.toggleControl3).Enabled;
            }
            set
            {
                (this.toggleControl3).Enabled = value;
            }
        }

        /// <summary>
        /// Fourth toggle, Tag 3, worth 8 in Value.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string Description_4
        {
            get
            {
                return this.toggleControl4.Description;
            }
            set
            {
                (this.toggleControl4).Description = value;
            }
        }
        public bool Checked_4
        {
            get
            {
                return (this.toggleControl4).Checked;
            }
            set
            {
                (this.toggleControl4).Checked = value;
            }
        }

        public bool Enabled_4
        {
            get
            {
                return (this.toggleControl4).Enabled;
            }
            set
            {
                (this.toggleControl4).Enabled = value;
            }
        }

        /// <summary>
        /// Fifth toggle, Tag 4, worth 16 in Value.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string Description_5
        {
            get
            {
                return this.toggleControl5.Description;
            }
            set
            {
                (this.toggleControl5).Description = value;
            }
        }
        public bool Checked_5
        {
            get
            {
                return (this.toggleControl5).Checked;
            }
            set
            {
                (this.toggleControl5).Checked = value;
            }
        }

        public bool Enabled_5
        {
            get
            {
                return (this.toggleControl5).Enabled;
            }
            set
            {
                (this.toggleControl5).Enabled = value;
            }
        }

        /// <summary>
        /// Sixth toggle, Tag 5, worth 32 in Value.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string Description_6
        {
            get
            {
                return this.toggleControl6.Description;
            }
            set
            {
                (this.toggleControl6).Description = value;
            }
        }
        public bool Checked_6
        {
            get
            {
                return (this.toggleControl6).Checked;
            }
            set
            {
                (this.toggleControl6).Checked = value;
            }
        }

        public bool Enabled_6
        {
            get
            {
                return (this.toggleControl6).Enabled;
            }
            set
            {
                (this.toggleControl6).Enabled = value;
            }
        }

        /// <summary>
        /// Seventh toggle, Tag 6, worth 64 in Value.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string Description_7
        {
            get
            {
                return this.toggleControl7.Description;
            }
            set
            {
                (this.toggleControl7).Description = value;
            }
        }
        public bool Checked_7
        {
            get
            {
                return (this.toggleControl7).Checked;
            }
            set
            {
                (this.toggleControl7).Checked = value;
            }
        }

        public bool Enabled_7
        {
            get
            {
                return (this.toggleControl7).Enabled;
            }
            set
            {
                (this.toggleControl7).Enabled = value;
            }
        }
        /// <summary>
        /// Eighth toggle, Tag 7, worth 128, the top bit of the byte.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string Description_8
        {
            get
            {
                return this.toggleControl8.Description;
            }
            set
            {
                (this.toggleControl8).Description = value;
            }
        }
        public bool Checked_8
        {
            get
            {
                return (this.toggleControl8).Checked;
            }
            set
            {
                (this.toggleControl8).Checked = value;
            }
        }

        public bool Enabled_8
        {
            get
            {
                return (this.toggleControl8).Enabled;
            }
            set
            {
                (this.toggleControl8).Enabled = value;
            }
        }



        /// <summary>
        /// Nothing is cached. Each read rebuilds the byte from the toggles' current states, and
        /// each write overwrites every toggle in the table.
        /// </summary>
        public byte Value
        {
            get
            {
                // Starting from 0 means unchecked toggles leave their bits clear.
                byte value = 0;
                // Each ToggleControl child of the table ORs in the bit at its Tag, and the as-cast
                // skips any other child. With the first and eighth toggles checked, 1 << 0 and 1
                // << 7 give 1 | 128 = 129. With none checked the result stays 0.
                foreach (object ctl in this.tableLayoutPanel1.Controls)
                {
                    ToggleControl c = ctl as ToggleControl;
                    if (c != null && c.Checked)
                    {
                        // Convert.ToInt32 parses the string Tag set in the designer, so "3" shifts
                        // 1 left three places to 8. The byte cast is needed because the shift and
                        // the OR are evaluated as int.
                        value |= (byte)(1 << System.Convert.ToInt32(c.Tag));
                    }
                }
                return value;
            }
            set
            {
                // Every toggle is assigned, checked or unchecked, so a 0 bit clears a toggle that
                // was on. Disabled toggles are written too, unlike in ClearData.
                foreach (System.Windows.Forms.Control ctl in this.tableLayoutPanel1.Controls)
                {
                    ToggleControl c = ctl as ToggleControl;
                    if (c != null)
                    {
                        // Note on the below: value is a bitmask for states of all 8 checkboxes
                        // Bitwise operator & is being used here to match current state value
                        // with whether the current checkbox ctrl is set or not. If all the bits
                        // of the ctrl c (.Tag property) match those set in value, it will be set
                        // in the table. If, for example, value = 10(decimal) or 1010 (binary), 
                        // that checks bits 2 and 4. So checkboxes with the Tag properties of 1 and 3
                        // would be set.
                        c.Checked = (value & (byte)(1 << System.Convert.ToInt32(ctl.Tag))) != 0;
                    }
                }
            }
        }

        public FlagsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the same state to all eight toggles in order, then reads IsLocked back from the
        /// first toggle only.
        /// </summary>
        public void Lock(bool lockState)
        {
            this.toggleControl1.Lock(lockState);
            this.toggleControl2.Lock(lockState);
            this.toggleControl3.Lock(lockState);
            this.toggleControl4.Lock(lockState);
            this.toggleControl5.Lock(lockState);
            this.toggleControl6.Lock(lockState);
            this.toggleControl7.Lock(lockState);
            this.toggleControl8.Lock(lockState);
            this.IsLocked = this.toggleControl1.IsLocked;
        }
        /// <summary>
        /// Resets only the toggles that are enabled, so a disabled flag keeps its checked state.
        /// With all eight enabled, Value reads 0 afterwards.
        /// </summary>
        public void ClearData()
        {
            if (this.toggleControl1.Enabled) { this.toggleControl1.ClearData(); }
            if (this.toggleControl2.Enabled) { this.toggleControl2.ClearData(); }
            if (this.toggleControl3.Enabled) { this.toggleControl3.ClearData(); }
            if (this.toggleControl4.Enabled) { this.toggleControl4.ClearData(); }
            if (this.toggleControl5.Enabled) { this.toggleControl5.ClearData(); }
            if (this.toggleControl6.Enabled) { this.toggleControl6.ClearData(); }
            if (this.toggleControl7.Enabled) { this.toggleControl7.ClearData(); }
            if (this.toggleControl8.Enabled) { this.toggleControl8.ClearData(); }
        }
    }
}
