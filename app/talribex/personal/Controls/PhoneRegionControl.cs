using System;
using System.ComponentModel;
using System.Linq;
using talribex.T_data.Phone;
using talribex.T_tools;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    public partial class PhoneRegionControl : BaseControl, iResettable
    {
        /// <summary>
        ///     Occurs when [selected index changed].
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        ///     Initializes a new instance of the <see cref="PhoneRegionControl" /> class.
        /// </summary>
        public PhoneRegionControl()
        {
            InitializeComponent();
            // The default order is by name; the ordering menu items swap the data source between
            // the two lists.
            mcombo_val.DataSource = T_CountryCodes.Countries;
            mcombo_val.ValueMember = nameof(T_Country.EnglishNameWithCode);
            lbl_notAvailable.Text = Internationalization.Strings.NOT_AVAILABLE;
            if (DesignMode) { lbl_notAvailable.Visible = false; }
        }

        /// <summary>
        ///     Gets the selected regional code.
        /// </summary>
        /// <value>
        ///     The selected regional code.
        /// </value>
        public string SelectedRegionalCode => Value;

        /// <summary>
        ///     Gets or sets the value.
        /// </summary>
        /// <value>
        ///     The value.
        /// </value>
        public string Value
        {
            // Returns null when nothing is selected, for example after ClearData sets the index to
            // -1.
            get { return ((T_Country)mcombo_val.SelectedItem)?.Code; }
            set
            {
                // The raised event carries the resulting index, which may be -1 if the code was
                // not found.
                mcombo_val.SelectedItem = T_CountryCodes.GetByCode(value, true);
                SelectedIndexChanged?.Invoke(this, new GenericDataArgs<int>(mcombo_val.SelectedIndex));
            }
        }


        /// <summary>
        ///     Handles the SelectedIndexChanged event of the mcombo_val control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void mcombo_val_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, new GenericDataArgs<int>(mcombo_val.SelectedIndex));
        }


        /// <summary>
        ///     Handles the Click event of the orderByNameToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void orderByNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mcombo_val.DataSource = T_CountryCodes.Countries;
        }

        /// <summary>
        ///     Handles the Click event of the orderByCodeToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void orderByCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mcombo_val.DataSource = T_CountryCodes.CountriesOrderedByCode;
        }


        /// <summary>
        ///     Handles the Click event of the setCustomCodeToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void setCustomCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (
                var there = new InputTextForm("Custom region code", "New code",
                    T_CountryCodes.Countries.First(x => x.EnglishName == "- Custom -").Code))
            {
                there.ShowDialog();
                // A null value means the dialog was dismissed, and nothing changes.
                if (there.Value == null) { return; }
                if (!T_CountryCodes.SetCustomCode(there.Value))
                {
                    // When the code is rejected, the dialog is reopened by clicking the menu item
                    // again, until a valid code is entered or the user cancels.
                    setCustomCodeToolStripMenuItem.PerformClick();
                    return;
                }
                mcombo_val.Refresh();
                // Index 0 is selected after the custom code is set, so the list is expected to
                // hold the custom entry first.
                mcombo_val.SelectedIndex = 0;
            }
        }


        /// <summary>
        ///     Clears the data.
        /// </summary>
        public void ClearData() { mcombo_val.SelectedIndex = -1; }

        /// <summary>
        ///     Gets or sets the width of the combo.
        /// </summary>
        /// <value>
        ///     The width of the combo.
        /// </value>
        [DefaultValue(200)]
        public int ComboWidth
        {
            get => mcombo_val.Width;
            set => mcombo_val.Width = value;
        }
    }
}
