/*
 * Binds one device parameter, identified by an Enum_parameterCode, to a WinForms control and moves
 * values between the two. Four tables keyed by the control's exact runtime type hold the
 * per-control logic: initializers clear and bound the control at construction, valueSetters and
 * textSetters write a typed value or its text form, and valueGetters read the control back.
 * Limits, size, position, address and default value all come from
 * DeviceMemory.ParamDescriptionValues, indexed by the parameter code. SetValue records what it
 * wrote as OldValue, and MaxChanged later compares the control's current value with it; until a
 * SetValue succeeds, MaxChanged reports the item as changed.
 */
namespace talribex.personal.hardware
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using talribex.logger;
    using talribex.personal.Controls;
    using talribex.personal.hardware.Protocol;
    using talribex.personal;

    public class DeviceMemoryItem
    {
        /// <summary>
        /// Sentinel text understood only by the ComboControl entry of textSetters, which maps it to
        /// a control value of -1 and returns the text itself instead of a number.
        /// </summary>
        private const string UnsetComboText = "<unset>";

        /// <summary>
        /// One-time setup per control type, run from the constructor; entries with empty bodies are
        /// present only so the lookup finds the type and does not throw. Lookups use GetType(), so
        /// a subclass of a listed control has no entry of its own.
        /// </summary>
        private readonly Dictionary<Type, Action<Control, DeviceMemoryItem>> initializers = new Dictionary<Type, Action<Control, DeviceMemoryItem>>()
        {
            {typeof(PhoneContactParameters), (control, item) => { }},
            {typeof(MetroFramework.Controls.MetroTextBox), (control, item) => {
                // Text controls start empty, and the descriptor's maximum is used as their
                // character limit rather than as a numeric bound.
                control.Text = string.Empty;
                (control as MetroFramework.Controls.MetroTextBox).MaxLength = (int)item.MaxValueLimit;
                }},
            {typeof(TextBox), (control, item)=> {
                control.Text = string.Empty;
                (control as TextBox).MaxLength = (int)item.MaxValueLimit;
                }},
            {typeof(T_controls.TextBoxWithRules), (control, item)=> {
                control.Text = string.Empty;
                (control as T_controls.TextBoxWithRules).MaxLength = (int)item.MaxValueLimit;
                }},
            {typeof(TextControl), (control, item) => {
                (control as TextControl).Value = string.Empty;
                (control as TextControl).MaxLength = (int)item.MaxValueLimit;
                }},
            {typeof(T_controls.MetroTextBoxWithRules), (control, item)=> {
                control.Text = string.Empty;
                (control as T_controls.MetroTextBoxWithRules).MaxLength = (int)item.MaxValueLimit;
                }},
            {typeof(T_controls.T_OnOffSwitch), (control, item)=> { } },
            {typeof(ToggleControl), (control, item)=> { } },
            {typeof(MetroFramework.Controls.MetroToggle), (control, item)=> { } },
            {typeof(TrackControl), (control, item) => {
                (control as TrackControl).Maximum = Convert.ToInt32(item.MaxValueLimit);
                (control as TrackControl).Minimum = Convert.ToInt32(item.MinValueLimit);
                (control as TrackControl).Value = Convert.ToInt32(item.MinValueLimit);
                }},
            {typeof(TrackControlHide), (control, item)=> {
                (control as TrackControlHide).SetMaximumFromExternal(Convert.ToInt32(item.MaxValueLimit));
                (control as TrackControlHide).SetMinimumFromExternal(Convert.ToInt32(item.MinValueLimit));
                (control as TrackControlHide).Value = Convert.ToInt32(item.MinValueLimit);
                } },
            {typeof(DateTimeControl), (control, item)=> { }},
            {typeof(AutotestControl), (control, item)=> { } },
            {typeof(ComboControl), (control, item)=> {
                (control as ComboControl).Value = Convert.ToInt32(item.MinValueLimit);
                }},
            {typeof(TimeZonesControl), (control, item)=> { }},
            {typeof(ComboFilteredControl), (control, item)=> { }},
            {typeof(MetroFramework.Controls.MetroLabel), (control, item)=> { }},
            {typeof(Label), (control, item)=> { } },
            {typeof(FlagsControl), (control, item) => { }   },
            {typeof(GeofenceControl), (control, item) =>  { } },
            {typeof(PhoneRegionControl), (control, item) => { } },
            {typeof(PhoneTextControl), (control, item)=> {
                (control as PhoneTextControl).Text = string.Empty;
                (control as PhoneTextControl).MaxLength = (int)item.MaxValueLimit;
                }}
        };

        /// <summary>
        /// Writes a typed value into the control and returns the value as converted, which SetValue
        /// stores as OldValue. The returned type is what MaxChanged later compares against the
        /// getter's result, so changing a conversion here can change how changes are detected. The
        /// third argument is passed through unread by every entry.
        /// </summary>
        private readonly Dictionary<Type, Func<Control, object, DeviceMemory.Enum_eParamType, object>> valueSetters = new Dictionary<Type, Func<Control, object, DeviceMemory.Enum_eParamType, object>>()
        {
            {typeof(PhoneContactParameters), (control, value, options) =>
            {
                // Convert.ToUInt32 throws OverflowException for negatives, which SetValue catches
                // and turns into a null OldValue.
                uint converted = Convert.ToUInt32(value);
                (control as PhoneContactParameters).ParseConfiguration(converted);
                return converted;
            }},
            {typeof(MetroFramework.Controls.MetroTextBox), (control, value, options)=>
            {
                string converted = Convert.ToString(value);
                // Convert.ToString of a null object yields an empty string, so a null input clears
                // the text and does not make SetValue fail.
                control.Text = Convert.ToString(value);
                return converted;
            } },
            {typeof(TextBox), (control, value, options)=> {
                string converted = Convert.ToString(value);
                control.Text = Convert.ToString(value);
                return converted;
                }},
            {typeof(T_controls.TextBoxWithRules), (control, value, options) =>
            {
                string converted = Convert.ToString(value);
                // Check is called only after Text is assigned, so it sees the new text.
                control.Text = converted;
                (control as T_controls.TextBoxWithRules).Check(false);
                return converted;
            }},
            { typeof(TextControl),(control, value, options) =>
            {
                string converted = Convert.ToString(value);
                (control as TextControl).Value = converted;
                return converted;
            }},
            {typeof(T_controls.MetroTextBoxWithRules),(control, value, options) =>
            {
                string converted = Convert.ToString(value);
                control.Text = converted;
                (control as T_controls.MetroTextBoxWithRules).Check(false);
                return converted;
            } },
            {typeof(T_controls.T_OnOffSwitch), (control, value, options) =>
            {
                // Numeric input maps nonzero to true, so 2 becomes true; string input must be a
                // boolean word.
                bool converted = Convert.ToBoolean(value);
                (control as T_controls.T_OnOffSwitch).Checked = converted;
                return converted;
            }},
            {typeof(ToggleControl), (control, value, options)=> {
                bool converted = Convert.ToBoolean(value);
                (control as ToggleControl).Checked = converted;
                return converted;
                }},
            {typeof(MetroFramework.Controls.MetroToggle), (control, value, options)=> {
                bool converted = Convert.ToBoolean(value);
                (control as MetroFramework.Controls.MetroToggle).Checked = converted;
                return converted;
                }},
            {typeof(TrackControl), (control, value, options)=> {
                int converted = Convert.ToInt32(value);
                (control as TrackControl).Value = converted;
                return converted;
                }},
            {typeof(TrackControlHide), (control, value, options)=> {
                int converted = Convert.ToInt32(value);
                // If the control rejects the value, it is set to its own Minimum, and that minimum
                // is returned so OldValue matches what the control really shows.
                try
                {
                    (control as TrackControlHide).Value = converted;
                }
                catch
                {
                    (control as TrackControlHide).Value = (control as TrackControlHide).Minimum;
                    return (control as TrackControlHide).Minimum;
                }
                return converted;
                } },
            {typeof(DateTimeControl), (control, value, options)=> {
                // The value is a count of minutes, stored as an int in the control's TotalMinutes.
                int converted = Convert.ToInt32(value);
                (control as DateTimeControl).TotalMinutes = converted;
                return converted;
                }},
            {typeof(AutotestControl), (control, value, options)=> {
                // Convert.ToUInt16 limits the input to 0..65535; anything outside throws and is
                // caught by SetValue.
                ushort converted = Convert.ToUInt16(value);
                (control as AutotestControl).Value = converted;
                return converted;
                } },
            {typeof(ComboControl), (control, value, options)=> {
                ushort converted = Convert.ToUInt16(value);
                (control as ComboControl).Value = converted;
                return converted;
                }},
            {typeof(TimeZonesControl), (control, value, options)=> {
                // Convert.ToByte accepts only 0..255, and the cast reinterprets the bits as
                // signed, so 200 becomes -56.
                sbyte converted = (sbyte)Convert.ToByte(value);
                (control as TimeZonesControl).Value = converted;
                return converted;
                }},
            {typeof(ComboFilteredControl), (control, value, options)=> {
                ushort converted = Convert.ToUInt16(value);
                (control as ComboFilteredControl).Value = converted;
                return converted;
                }},
            {typeof(MetroFramework.Controls.MetroLabel), (control, value, options)=> {
                string converted = Convert.ToString(value);
                control.Text = Convert.ToString(value);
                return converted;
                }},
            {typeof(Label), (control, value, options)=> {
                string converted = Convert.ToString(value);
                control.Text = Convert.ToString(value);
                return converted;
                } },
            {typeof(FlagsControl), (control, value, options) => {
                // Flags fit in one byte; values above 255 throw OverflowException.
                byte converted = Convert.ToByte(value);
                (control as FlagsControl).Value = converted;
                return converted;
                }},
            {typeof(GeofenceControl), (control, value, options) =>  {
                // A direct cast with no conversion: the input must already be a byte array or
                // null, and a null is returned as null, which SetValue treats as a failure.
                byte[] converted = (byte[])value;
                (control as GeofenceControl).Value = converted;
                return converted;
                } },
            {typeof(PhoneRegionControl), (control, value, options) => {
                string converted = Convert.ToString(value);
                (control as PhoneRegionControl).Value = converted;
                return converted;
                } },
            {typeof(PhoneTextControl), (control, value, options)=> {
                string converted = Convert.ToString(value);
                // Text is set before both validation calls so they act on the new content.
                control.Text = converted;
                (control as T_controls.MetroTextBoxWithRules).Check(false);
                (control as PhoneTextControl).ForceValidationWithoutWarning();
                return converted;
                }}
        };

        /// <summary>
        /// Same per-type writes as valueSetters, but taking the text form, such as the text
        /// RawValue produces. Results are not stored anywhere by SetText, so these writes never
        /// move the OldValue baseline.
        /// </summary>
        private readonly Dictionary<Type, Func<Control, string, DeviceMemory.Enum_eParamType, object>> textSetters = new Dictionary<Type, Func<Control, string, DeviceMemory.Enum_eParamType, object>>()
        {
            {typeof(PhoneContactParameters), (control, text, options) =>
            {
                // Text must be a plain unsigned decimal; FormatException and OverflowException are
                // not caught by SetText and reach its caller.
                uint converted = Convert.ToUInt32(text);
                (control as PhoneContactParameters).ParseConfiguration(converted);
                return converted;
            } },
            {typeof(MetroFramework.Controls.MetroTextBox), (control, text, options)=> {
                control.Text = text;
                return text;
                }},
            {typeof(TextBox), (control, text, options) => {
                control.Text = text;
                return text;
            }},
            {typeof(T_controls.TextBoxWithRules), (control, text, options)=> {
                control.Text = text;
                (control as T_controls.TextBoxWithRules).Check(false);
                return text;
                }},
            {typeof(TextControl), (control, text, options)=> {
                (control as TextControl).Value = text;
                return text;
                }},
            {typeof(T_controls.MetroTextBoxWithRules), (control, text, options)=> {
                control.Text = text;
                (control as T_controls.MetroTextBoxWithRules).Check(false);
                return text;
            } },
            {typeof(T_controls.T_OnOffSwitch), (control, text, options) =>
            {
                // Convert.ToBoolean on a string accepts only true or false words, ignoring case,
                // so "1" throws FormatException.
                bool converted = Convert.ToBoolean(text);
                (control as T_controls.T_OnOffSwitch).Checked = converted;
                return converted;
            }},
            {typeof(ToggleControl), (control, text, options)=> {
                bool converted = Convert.ToBoolean(text);
                (control as ToggleControl).Checked = converted;
                return converted;
                }},
            {typeof(MetroFramework.Controls.MetroToggle), (control, text, options)=> {
                bool converted = Convert.ToBoolean(text);
                (control as MetroFramework.Controls.MetroToggle).Checked = converted;
                return converted;
                }},
            {typeof(TrackControl), (control, text, options)=> {
                int converted = Convert.ToInt32(text);
                (control as TrackControl).Value = converted;
                return converted;
                }},
            {typeof(TrackControlHide), (control, text, options)=> {
                int converted = Convert.ToInt32(text);
                try
                {
                    (control as TrackControlHide).Value = converted;
                }
                catch
                {
                    (control as TrackControlHide).Value = (control as TrackControlHide).Minimum;
                    return (control as TrackControlHide).Minimum;
                }
                return converted;
                } },
            {typeof(DateTimeControl), (control, text, options)=> {
                int converted = Convert.ToInt32(text);
                (control as DateTimeControl).TotalMinutes = converted;
                return converted;
                }},
            {typeof(AutotestControl), (control, text, options)=> {
                ushort converted = Convert.ToUInt16(text);
                (control as AutotestControl).Value = converted;
                return converted;
                } },
            {typeof(ComboControl), (control, text, options)=> {
                // The sentinel is tested before conversion because Convert.ToUInt16 would throw
                // FormatException on it.
                if (text == UnsetComboText)
                {
                    (control as ComboControl).Value = -1;
                    return text;
                }
                // For example "12" becomes 12, while "70000" throws OverflowException out of
                // SetText.
                ushort converted = Convert.ToUInt16(text);
                (control as ComboControl).Value = converted;
                return converted;
                }},
            {typeof(TimeZonesControl), (control, text, options)=> {
                // Text must parse to -128..255, which is then reinterpreted as signed. For example,
                // "250" gives -6.
                sbyte converted = (sbyte)Convert.ToInt16(text);
                (control as TimeZonesControl).Value = converted;
                return converted;
                }},
            {typeof(ComboFilteredControl), (control, text, options)=> {
                // Same 0..65535 rule as the ComboControl entry, but with no unset sentinel.
                ushort converted = Convert.ToUInt16(text);
                (control as ComboFilteredControl).Value = converted;
                return converted;
                }},
            {typeof(MetroFramework.Controls.MetroLabel), (control, text, options)=> {
                control.Text = text;
                return text;
                }},
            { typeof(FlagsControl), (control, text, options) => {
                    // Byte range 0..255; "256" throws OverflowException.
                    byte converted = Convert.ToByte(text);
                    (control as FlagsControl).Value = converted;
                    return converted;
                }     },
            { typeof(GeofenceControl), (control, text, options) =>  {
                    // The text is Base64, the same form RawValue emits for this control, so "AQI="
                    // becomes the bytes 1 and 2.
                    byte[] converted = Convert.FromBase64String(text);
                    (control as GeofenceControl).Value = converted;
                    return converted;
                } },
            { typeof(PhoneRegionControl), (control, text, options) => {
                    (control as PhoneRegionControl).Value = text;
                    return text;
                } },
            {typeof(PhoneTextControl), (control, text, options)=> {
                // Mirrors the valueSetters entry: text first, then both validation calls.
                control.Text = text;
                (control as T_controls.MetroTextBoxWithRules).Check(false);
                (control as PhoneTextControl).ForceValidationWithoutWarning();
                return text;
                }}
        };

        /// <summary>
        /// Reads the control's current value; the result feeds HW_value, RawValue and MaxChanged.
        /// There is no entry for plain Label, so reading an item bound to one throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<Type, Func<Control, object>> valueGetters = new Dictionary<Type, Func<Control, object>>()
        {
            {typeof(PhoneContactParameters), control =>
            {
                // Configuration errors are logged and reported as null instead of propagating to
                // the caller.
                try
                {
                    return (control as PhoneContactParameters).GetConfiguration();
                }
                catch (Exception e){
                    Log.Error(e.Message);
                    return null;
                }
            } },
            {typeof(TextBox), control => control.Text},
            {typeof(MetroFramework.Controls.MetroTextBox), control => control.Text },
            {typeof(T_controls.TextBoxWithRules), control => control.Text},
            {typeof(T_controls.MetroTextBoxWithRules), control => control.Text },
            {typeof(TextControl), control => (control as TextControl).Value},
            {typeof(T_controls.T_OnOffSwitch), control => (control as T_controls.T_OnOffSwitch).Checked},
            {typeof(ToggleControl), control => (control as ToggleControl).Checked},
            {typeof(MetroFramework.Controls.MetroToggle), control => (control as MetroFramework.Controls.MetroToggle).Checked},
            {typeof(TrackControl), control => (control as TrackControl).Value},
            {typeof(TrackControlHide), control => (control as TrackControlHide).Value },
            {typeof(DateTimeControl), control => (control as DateTimeControl).TotalMinutes},
            {typeof(AutotestControl), control => (control as AutotestControl).Value},
            {typeof(ComboControl), control => (control as ComboControl).Value},
            {typeof(TimeZonesControl), control => (sbyte)(control as TimeZonesControl).Value},
            {typeof(ComboFilteredControl), control => (control as ComboFilteredControl).Value},
            {typeof(MetroFramework.Controls.MetroLabel), control => control.Text },
            {typeof(FlagsControl), control => (control as FlagsControl).Value},
            {typeof(GeofenceControl), control => (control as GeofenceControl).Value },
            {typeof(PhoneRegionControl), control => (control as PhoneRegionControl).Value },
            {typeof(PhoneTextControl), control => control.Text}
        };

        /// <summary>
        /// Fixed at construction; every descriptor lookup below indexes by it.
        /// </summary>
        private readonly Enum_parameterCode parameterCode;
        private Control associatedControl;

        /// <summary>
        /// Baseline from the last SetValue; null means never set or the last set failed.
        /// </summary>
        private object oldValue;

        /// <summary>
        /// Unlike the other members, it exposes the initializers lookup directly: a control type
        /// missing from that table makes the constructor throw KeyNotFoundException.
        /// </summary>
        public DeviceMemoryItem(Control control, Enum_parameterCode pcode)
        {
            this.AssociatedControl = control;
            this.parameterCode = pcode;
            // Runs after both fields are set, because initializers read MaxValueLimit and
            // MinValueLimit, which need ParameterCode.
            this.initializers[control.GetType()](control, this);
        }

        /// <summary>
        /// Each property reads the descriptor at index (int)ParameterCode on every access;
        /// Min_value returns the descriptor's DefaultValue, which ResetValue writes back.
        /// Convert.ToUInt32 throws if a descriptor limit is negative.
        /// </summary>
        private object Min_value => DeviceMemory.ParamDescriptionValues[(int)this.ParameterCode].DefaultValue;        private uint MinValueLimit => Convert.ToUInt32(DeviceMemory.ParamDescriptionValues[(int)this.ParameterCode].MinValue);        private uint MaxValueLimit => Convert.ToUInt32(DeviceMemory.ParamDescriptionValues[(int)this.ParameterCode].MaxValue);        internal uint Length => Convert.ToUInt32(DeviceMemory.ParamDescriptionValues[(int)this.ParameterCode].Size);

        /// <summary>
        /// Read straight from the descriptor on each access and converted to uint; the parameter
        /// entry is not cached.
        /// </summary>
        internal uint Position => Convert.ToUInt32(DeviceMemory.ParamDescriptionValues[(int)this.ParameterCode].Position);

        internal uint Address => DeviceMemory.ParamDescriptionValues[(int)this.ParameterCode].Address;
        /// <summary>
        /// Passed to every setter as the third argument.
        /// </summary>
        private DeviceMemory.Enum_eParamType Options => DeviceMemory.ParamDescriptionValues[(int)this.ParameterCode].ParamType;

        /// <summary>
        /// Null when the control does not implement iDescriptive.
        /// </summary>
        internal string Description => (this.AssociatedControl as iDescriptive)?.Description;

        /// <summary>
        /// True when the control's value differs from the baseline SetValue recorded.
        /// </summary>
        internal bool MaxChanged
        {
            get
            {
                try
                {
                    // With no baseline the item counts as changed and a warning is logged.
                    if (this.OldValue == null)
                    {
                        Log.Warning(string.Format("{0} is not acquired, writing", this.ParameterCode));
                        return true;
                    }

                    var controlValue = this.HW_value;

                    // Arrays would compare by reference with Equals, so byte arrays are compared
                    // element by element.
                    if (this.OldValue.GetType() == typeof(byte[]))
                        return !((byte[])this.OldValue).SequenceEqual((byte[])controlValue);

                    // Matching types use Equals; otherwise both sides are compared as UInt32. For
                    // example, an OldValue of ushort 5 against an int 5 from the control becomes
                    // 5u and 5u, which is not a change.
                    return this.OldValue.GetType() == this.HW_value.GetType()
                        ? !this.OldValue.Equals(controlValue)
                        : Convert.ToUInt32(this.OldValue) != Convert.ToUInt32(controlValue);
                }
                catch
                {
                    // Any failure in the comparison, such as a null or negative value, counts as
                    // not changed.
                    return false;
                }
            }
        }
        /// <summary>
        /// Dispatches on the control's exact type through valueGetters.
        /// </summary>
        internal object HW_value => this.valueGetters[this.AssociatedControl.GetType()](this.AssociatedControl);
        /// <summary>
        /// Same value as HW_value except for GeofenceControl, whose bytes are returned as a Base64
        /// string.
        /// </summary>
        internal object RawValue
        {
            get
            {
                if(this.AssociatedControl.GetType() == typeof(GeofenceControl))
                {
                    // Base64 is the form the GeofenceControl entry of textSetters decodes, so the
                    // text round-trips through SetText.
                    return Convert.ToBase64String((byte[])this.valueGetters[this.AssociatedControl.GetType()](this.AssociatedControl));
                }
                return this.valueGetters[this.AssociatedControl.GetType()](this.AssociatedControl);
            }
        }

        private Enum_parameterCode ParameterCode => this.parameterCode;
        /// <summary>
        /// Writes a typed value and records the converted result as the new baseline for
        /// MaxChanged. Any exception is logged, not rethrown.
        /// </summary>
        internal void SetValue(object value)
        {
            try
            {
                // The setter's return value becomes the baseline, so what is stored is the
                // converted value the control shows, not the raw input.
                this.OldValue = this.valueSetters[this.AssociatedControl.GetType()](this.AssociatedControl, value, this.Options);
                if (this.OldValue == null)
                {
                    // A null result means the conversion produced nothing; throwing here sends it
                    // to the catch blocks below, which clear the baseline.
                    throw new OutOfBoundsException("The value shouldn't be null, it means that the control failed, or the item couldn't be cast");
                }
            }
            catch (UnknownControlException ex)
            {
                this.OldValue = null;
                Log.Error(ex.Message);
            }
            catch (Exception e)
            {
                // Clearing the baseline on failure makes MaxChanged report this item as changed
                // afterwards.
                this.OldValue = null;
                Log.Error(e.Message);
            }
        }

        /// <summary>
        /// Writes the text form without touching OldValue. Only UnknownControlException is caught,
        /// so conversion errors from textSetters reach the caller.
        /// </summary>
        internal void SetText(string text)
        {
            try
            {
                // The converted result is discarded.
                this.textSetters[this.AssociatedControl.GetType()](this.AssociatedControl, text, this.Options);
            }
            catch (UnknownControlException ex)
            {
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Writes the descriptor's DefaultValue, via Min_value, into the control. OldValue is left
        /// as it was, so MaxChanged still compares against the last SetValue.
        /// </summary>
        internal void ResetValue()
        {
            try
            {
                // The returned value is kept only in this local and never stored; exceptions other
                // than UnknownControlException propagate to the caller.
                var result = this.valueSetters[this.AssociatedControl.GetType()](this.AssociatedControl, this.Min_value, this.Options);
            }
            catch (UnknownControlException ex)
            {
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Every table lookup keys on this control's runtime type, so assigning a control of
        /// another type changes which entries are used.
        /// </summary>
        public Control AssociatedControl
        {
            get => associatedControl;
            set => associatedControl = value;
        }

        /// <summary>
        /// Read only by MaxChanged and written only by SetValue.
        /// </summary>
        private object OldValue
        {
            get { return oldValue; }
            set { oldValue = value; }
        }
    }
}
