/*
 * Checks a typed phone number against a regional code after the text box is validated. It colours
 * the box, sets the PhoneIcon and reports rejected numbers through PhoneNumberError. Typing or
 * changing the region clears the result. A number that passes, or one accepted with AcceptWarned,
 * marks the box as settled, and later Validated events skip the check until the text or region
 * changes again. Icon must be assigned before any text or region change, because both paths call
 * it directly.
 */
using System;
using talribex.T_data.Phone;
using talribex.T_tools;

namespace talribex.personal.Controls
{
    public partial class PhoneTextControl : T_controls.MetroTextBoxWithRules
    {
        #region Events

        public event GenericDataHandler<Tuple<string, string>> PhoneNumberError;

        #endregion

        #region Properties

        public string RegionalCode
        {
            set
            {
                _regCode = value;
                Icon.ChangeMode(PhoneIcon.Enum_PhoneIconMode.NONE);
                _warned = false;
                // Re-runs the check at once for the text already entered.
                PhoneTextControl_Validated(null, null);
            }
        }

        public PhoneIcon Icon { get; set; }

        #endregion

        #region Fields

        private PhoneNumberData _number;
        private string _regCode;
        private bool _warned;

        #endregion

        public PhoneTextControl()
        {
            InitializeComponent();
            Validated += PhoneTextControl_Validated;
            TextChanged += PhoneTextControl_TextChanged;
        }


        private void PhoneTextControl_TextChanged(object sender, EventArgs e)
        {
            _warned = false;
            Icon.ChangeMode(PhoneIcon.Enum_PhoneIconMode.NONE);
            BackColor = System.Drawing.Color.White;
        }

        private void PhoneTextControl_Validated(object sender, EventArgs e)
        {
            // Skips the check when the base rules fail, the current text is already settled, or
            // either the region or the text is empty.
            if (!IsValid || _warned || (string.IsNullOrEmpty(_regCode) || string.IsNullOrEmpty(Text)))
                return;

            _number = new PhoneNumberData(Text, _regCode, true);


            if (!_number.IsValid)
            {
                MarkAsWarning(true);
                Icon.ChangeMode(PhoneIcon.Enum_PhoneIconMode.NONE);
                // Sends the number as entered and the country name for the region. _warned stays
                // false, so each later Validated event raises this again.
                PhoneNumberError?.Invoke(this, new GenericDataArgs<Tuple<string, string>>(Tuple.Create(_number.InsertedNumber, T_CountryCodes.GetNameByCode(_regCode))));
                return;
            }

            MarkAsWarning(false);
        }

        /// <summary>
        /// Passing true marks the box khaki and clears the icon info. Passing false shows the
        /// parsed number, makes the box white and sets _warned.
        /// </summary>
        private void MarkAsWarning(bool warnMode)
        {
            if (warnMode)
            {
                Icon.SetInfo(null);
                BackColor = System.Drawing.Color.Khaki;
            }
            else
            {
                Icon.SetInfo(_number);
                BackColor = System.Drawing.Color.White;
                _warned = true;

                // Groups the line types into three icon modes; any other type shows no icon.
                switch (_number.LineTypeCode)
                {
                    case PhoneNumberData.Enum_LineType.fixed_line:
                    case PhoneNumberData.Enum_LineType.fixed_line_or_mobile:
                    case PhoneNumberData.Enum_LineType.personal_number:
                    case PhoneNumberData.Enum_LineType.pager:
                    case PhoneNumberData.Enum_LineType.premium_rate:
                    case PhoneNumberData.Enum_LineType.shared_cost:
                        Icon.ChangeMode(PhoneIcon.Enum_PhoneIconMode.FIXED_LINE);
                        break;

                    case PhoneNumberData.Enum_LineType.mobile:
                    case PhoneNumberData.Enum_LineType.tol_free:
                    case PhoneNumberData.Enum_LineType.toll_free:
                        Icon.ChangeMode(PhoneIcon.Enum_PhoneIconMode.CELLULAR);
                        break;

                    case PhoneNumberData.Enum_LineType.uan:
                    case PhoneNumberData.Enum_LineType.voip:
                    case PhoneNumberData.Enum_LineType.voicemail:
                        Icon.ChangeMode(PhoneIcon.Enum_PhoneIconMode.CALL_CENTER);
                        break;

                    default:
                        Icon.ChangeMode(PhoneIcon.Enum_PhoneIconMode.NONE);
                        break;
                }
            }
        }

        public void ForceValidationWithoutWarning()
        {
            PhoneTextControl_Validated(null, null);
        }

        /// <summary>
        /// Accepts the number from the last check as it stands and uses its line type for the icon.
        /// </summary>
        public void AcceptWarned()
        {
            MarkAsWarning(false);
        }
    }
}
