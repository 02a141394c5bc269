/*
 * Binds window controls to device parameters and tracks which parameters the connected firmware
 * lacks. Controls register through AllocateControlInMemory, which reads each one's Tag. Answers
 * from the device then pass through StoreReadData, which fills or locks the bound control.
 * GetVariation, CheckErrors, SetDefaultData and the save and load methods work only on the bound
 * parameters that are still supported. Separately, a static table describes every parameter's wire
 * type, size, limits, default and scale. The static constructor lays the parameters out one after
 * another in device memory by adding up their sizes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using talribex.logger;
using talribex.personal.Controls;
using talribex.personal.hardware.Protocol;
using talribex.T_controls;

namespace talribex.personal.hardware
{
    /// <summary>
    /// The memory of the device: the description of every parameter (wire type, size, limits,
    /// default value, scale), indexed by its code; and, for the window, the controls that show
    /// the parameters (each named by its Tag), with the values last read from the device. It
    /// stores what the device answers, tells what the user changed, resets, saves and loads.
    /// </summary>
    public partial class DeviceMemory
    {
        /// <summary>
        /// One entry per parameter code. Only controls added here take part in storing, comparing,
        /// resetting, saving and loading; a parameter with no bound control is ignored by all of
        /// them.
        /// </summary>
        private readonly Dictionary<Enum_parameterCode, DeviceMemoryItem> items = new Dictionary<Enum_parameterCode, DeviceMemoryItem>();

        /// <summary>Parameters the firmware of the connected device does not have.</summary>
        private readonly List<Enum_parameterCode> notSupported = new List<Enum_parameterCode>();

        /// <param name="culture">Language of the messages of saving and loading.</param>
        public DeviceMemory(CultureInfo culture)
        {
            // The culture is set on the shared Strings class, not on this instance. It therefore
            // changes the language for every user of those strings, and the last DeviceMemory
            // constructed decides it.
            Internationalization.Strings.Culture = culture;
        }

        /// <summary>Binds a control to the parameter its Tag names.</summary>
        public void AllocateControlInMemory(Control control)
        {
            // Convert.ToString turns a null Tag into an empty string, which fails to parse.
            // Enum.TryParse also accepts numeric text such as "999" that names no member, so
            // IsDefined is still needed. _NOT_SET is refused because it is only the placeholder at
            // index 0 of the table.
            if (!Enum.TryParse(Convert.ToString(control.Tag), out Enum_parameterCode code) || !Enum.IsDefined(typeof(Enum_parameterCode), code) || code == Enum_parameterCode._NOT_SET)
            {
                // The control is left unbound, so no answer, reset or loaded file ever reaches it.
                Log.Warning($"{control.Name}: \"{control.Tag}\" names no parameter");
                return;
            }

            // The indexer replaces any earlier entry, so if two controls carry the same Tag, only
            // the one registered last is bound.
            items[code] = new DeviceMemoryItem(control, code);
        }

        /// <summary>
        /// Shows a parameter the device sent and keeps it as the value to compare with; a parameter
        /// the device does not have locks its control.
        /// </summary>
        public void StoreReadData(Answer answer)
        {
            // Answers for parameters without a bound control are dropped, and their not-supported
            // flag is not recorded either.
            if (!items.TryGetValue(answer.ParameterCode, out DeviceMemoryItem item))
            {
                return;
            }

            // The code is removed before it may be added back, so it appears at most once in the
            // list. A later answer saying the parameter is supported clears an earlier
            // not-supported mark. Remove does nothing when the code is absent.
            notSupported.Remove(answer.ParameterCode);
            // An unsupported parameter keeps whatever its control showed before; only its lock
            // state changes, in the step after this branch.
            if (answer.NotSupported)
            {
                notSupported.Add(answer.ParameterCode);
            }
            else
            {
                // Only a supported answer sets the control's value and the value that GetVariation
                // later compares against.
                item.SetValue(answer.DataObj);
            }

            (item.AssociatedControl as iLockable)?.Lock(answer.NotSupported);
        }

        /// <summary>The parameters whose control holds another value than the one read, with that value.</summary>
        public Dictionary<Enum_parameterCode, object> GetVariation()
        {
            // Not-supported parameters are filtered out, so they are never sent back to the
            // device. When nothing was changed, the result is an empty dictionary, not null.
            return Supported().Where(pair => pair.Value.MaxChanged).ToDictionary(pair => pair.Key, pair => pair.Value.HW_value);
        }

        /// <summary>True when a control holds a value it does not accept.</summary>
        public bool CheckErrors()
        {
            // Only controls that implement IValidable can report an error. Locked, not-supported
            // parameters are skipped, so an invalid value in one of them does not count.
            return Supported().Any(pair => pair.Value.AssociatedControl is IValidable validable && !validable.IsValid);
        }

        /// <summary>Puts the default value of each parameter in its control.</summary>
        public void SetDefaultData()
        {
            // Reset touches only supported parameters; a locked control keeps the value it last
            // showed.
            foreach (var pair in Supported())
            {
                // Each supported item is reset on its own; nothing here writes to the device.
                pair.Value.ResetValue();
            }
        }

        /// <summary>Saves the values of the controls to a file the user chooses.</summary>
        public void SaveConfiguration(Form owner)
        {
            // The whole item set is passed together with the not-supported list. The saver
            // receives both and can tell the two kinds of parameter apart.
            ExternalDataManager.SaveConfig(owner, items, notSupported);
        }

        /// <summary>Puts the values of a file the user chooses in the controls; nothing of a file that failed to load.</summary>
        public void LoadConfiguration(Form owner)
        {
            // On a failed or cancelled load the method returns before touching any control.
            if (!ExternalDataManager.LoadConfig(owner, out Dictionary<Enum_parameterCode, string> loaded))
            {
                return;
            }

            // Values are applied one by one in the order the loaded dictionary yields them.
            foreach (var pair in loaded)
            {
                // Codes from the file that have no bound control, or that the connected firmware
                // lacks, are skipped silently.
                if (!items.TryGetValue(pair.Key, out DeviceMemoryItem item) || notSupported.Contains(pair.Key))
                {
                    continue;
                }

                // Each value has its own try block, so one bad value does not stop the rest.
                // Values already applied stay in place.
                try
                {
                    // The text goes into the control as it stands; whether it is valid shows up
                    // later through CheckErrors.
                    item.SetText(pair.Value);
                }
                catch (Exception ex)
                {
                    // A failure is only logged with its code; the user is not warned here.
                    Log.Error($"{pair.Key}: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// The filter is lazy and is evaluated again each time a caller enumerates it, so it always
        /// reflects the current not-supported list. Each check is a linear search of that list.
        /// </summary>
        private IEnumerable<KeyValuePair<Enum_parameterCode, DeviceMemoryItem>> Supported()
        {
            return items.Where(pair => !notSupported.Contains(pair.Key));
        }

        /// <summary>
        /// How a parameter value is stored on the device and sent on the wire (little-endian).
        /// </summary>
        internal enum Enum_eParamType
        {
            /// <summary>
            /// With no explicit values, the members number 0 to 7 in declaration order.
            /// </summary>
            eParamTypeSignedByte,
            eParamTypeUnsignedByte,
            eParamTypeShort,
            eParamTypeUnsignedShort,
            eParamTypeInt,
            eParamTypeUnsignedInt,
            /// <summary>
            /// Strings and byte arrays skip scaling and numeric conversion in
            /// GetRealValueFromScaled.
            /// </summary>
            eParamTypeString,
            eParamTypeByteArray,
        }

        /// <summary>
        /// One parameter of the device memory. Limits and default are in program units (the
        /// scaled value); the device keeps the real value, which is the scaled one divided by
        /// Scale. Strings have Size bytes at most, and that is also their maximum length.
        /// </summary>
        internal class ParamDescrition
        {
            /// <summary>
            /// This is the raw default from the table. Readers go through DefaultValue, which
            /// replaces it for byte arrays.
            /// </summary>
            private readonly object defaultValue;

            /// <summary>
            /// Position and Address are not set here; the static constructor assigns them after the
            /// whole table is built.
            /// </summary>
            internal ParamDescrition(Enum_parameterCode code, Enum_eParamType type, uint size, long min, long max, object defaultValue, int scale)
            {
                ParamCode = code;
                ParamType = type;
                Size = size;
                MinValue = min;
                MaxValue = max;
                this.defaultValue = defaultValue;
                Scale = scale;
            }

            /// <summary>
            /// Set once by the constructor; the table entry at each index carries its own code.
            /// </summary>
            internal Enum_parameterCode ParamCode { get; private set; }
            internal Enum_eParamType ParamType { get; private set; }
            internal uint Size { get; private set; }
            /// <summary>
            /// In the table, strings and byte arrays have MinValue 0 and MaxValue equal to Size.
            /// </summary>
            internal long MinValue { get; private set; }
            internal long MaxValue { get; private set; }
            /// <summary>
            /// In the table every entry has Scale 1, so the scaling branches only take effect for
            /// an entry with another Scale.
            /// </summary>
            internal int Scale { get; private set; }

            /// <summary>Index of the parameter in the memory table.</summary>
            internal uint Position { get; set; }

            /// <summary>Offset of the parameter in the device memory, in bytes.</summary>
            internal uint Address { get; set; }

            /// <summary>The value a reset puts back: a byte array of Size zeros for byte arrays.</summary>
            internal object DefaultValue => ParamType == Enum_eParamType.eParamTypeByteArray ? new byte[Size] : defaultValue;

            /// <summary>
            /// With Scale 1 the same object comes back with its type unchanged. Otherwise the
            /// result is a boxed long: a real value of 5 with Scale 10 gives 50L.
            /// </summary>
            internal object GetScaledParamFromReal(object real)
            {
                return Scale == 1 ? real : (object)(Convert.ToInt64(real) * Scale);
            }

            /// <summary>
            /// The real value of a scaled one, boxed as the type it has on the wire (a flag given
            /// as a bool becomes the byte 1 or 0).
            /// </summary>
            internal object GetRealValueFromScaled(object scaled)
            {
                // Strings and byte arrays are returned untouched, before any numeric conversion is
                // tried.
                switch (ParamType)
                {
                    case Enum_eParamType.eParamTypeString:
                    case Enum_eParamType.eParamTypeByteArray:
                        return scaled;
                }
                // Integer division truncates toward zero. With Scale 10, a scaled 57 gives 5 and a
                // scaled -57 gives -5. With Scale 1 the object is passed on as it is, so a bool
                // reaches the conversions below.
                object real = Scale == 1 ? scaled : Convert.ToInt64(scaled) / Scale;
                switch (ParamType)
                {
                    // Each Convert call throws OverflowException when the value does not fit the
                    // wire type; for example, Convert.ToByte(300) fails. Convert.ToByte(true)
                    // gives 1 and false gives 0.
                    case Enum_eParamType.eParamTypeSignedByte: return Convert.ToSByte(real);
                    case Enum_eParamType.eParamTypeUnsignedByte: return Convert.ToByte(real);
                    case Enum_eParamType.eParamTypeShort: return Convert.ToInt16(real);
                    case Enum_eParamType.eParamTypeUnsignedShort: return Convert.ToUInt16(real);
                    case Enum_eParamType.eParamTypeInt: return Convert.ToInt32(real);
                    // The default branch covers eParamTypeUnsignedInt and any other enum value
                    // that reaches it.
                    default: return Convert.ToUInt32(real);
                }
            }

            /// <summary>True when the real value, scaled, is within the limits.</summary>
            internal bool IsValidAsReal(object real)
            {
                // Both limits are inclusive. With Scale 1, a PARAM_VOICE_VOLUME of 10 passes and
                // 11 fails against its 0 to 10 range. The product is computed in long, so
                // int-sized values cannot overflow here.
                long scaled = Convert.ToInt64(real) * Scale;
                return scaled >= MinValue && scaled <= MaxValue;
            }
        }

        /// <summary>
        /// Every parameter, at the index of its code: code, type, size, minimum, maximum,
        /// default, scale.
        /// </summary>
        internal static readonly ParamDescrition[] ParamDescriptionValues =
        {
            new ParamDescrition(Enum_parameterCode._NOT_SET, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 0, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_1, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_2, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_3, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_4, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_5, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_6, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_7, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_8, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_9, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_10, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_11, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_NUMBER_12, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_1, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_2, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_3, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_4, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_5, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_6, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_7, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_8, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_9, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_10, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_11, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_12, Enum_eParamType.eParamTypeUnsignedInt, 4, 0, 2147483647, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_VOICE_VOLUME, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 10, 5, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TELEPHONE_ID_STRING, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_BUTTON_1_LATE, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 60, 3, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_CYCLES_CALLS_SOS_SMS, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 10, 1, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_CYCLES_CALLS_SOS_VOICE_CALL, Enum_eParamType.eParamTypeUnsignedByte, 1, 1, 10, 3, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GPS_ON_OFF_WAKE_MINUTES, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 1440, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GPS_CYCLE_TRACK_UPDATE_PERIOD_SECONDS, Enum_eParamType.eParamTypeUnsignedShort, 2, 10, 3600, 60, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_ALARM_VOICE_CALL_CONVERSATION_TIMEOUT, Enum_eParamType.eParamTypeUnsignedShort, 2, 30, 3600, 300, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GENERIC_VOICE_CALL_CONVERSATION_TIMEOUT, Enum_eParamType.eParamTypeUnsignedShort, 2, 30, 3600, 300, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_DELAY_BETWEEN_CALLS, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 300, 10, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_INCOMING_CALL_RINGS, Enum_eParamType.eParamTypeUnsignedByte, 1, 1, 10, 3, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_MICROPHONE_VOLUME, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 10, 5, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_MANDOWN_DETECTION_TIMEOUT, Enum_eParamType.eParamTypeUnsignedShort, 2, 10, 3600, 60, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_SOS_SMS_WAIT_TIME, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 600, 30, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_AUTOMATIC_ANSWER, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 1, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_FALL_DETECTION_MODE, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 3, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_AUTOTEST_BEGIN, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 1439, 720, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_AUTOTEST_PERIOD, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 65535, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_ROOM_MONITOR, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 1, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_RING_VOLUME, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 10, 5, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_SMS_PASSWORD, Enum_eParamType.eParamTypeString, 8, 0, 8, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_INTERNATIONAL_CODE, Enum_eParamType.eParamTypeString, 6, 0, 6, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GPRS_APN, Enum_eParamType.eParamTypeString, 32, 0, 32, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_UART_DEBUG_FLAGS, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 65535, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GPS_CYCLE_TRACK_SEARCH_PERIOD_MINUTES, Enum_eParamType.eParamTypeUnsignedShort, 2, 1, 1440, 10, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GPS_CYCLE_TRACK_MIN_ACQ_TIME_MINUTES, Enum_eParamType.eParamTypeUnsignedShort, 2, 1, 60, 2, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_DURING_ALARM_INCOMING_CALL_ANSWER, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 2, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GPRS_USER, Enum_eParamType.eParamTypeString, 32, 0, 32, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GPRS_PASSWORD, Enum_eParamType.eParamTypeString, 32, 0, 32, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TIME_ZONE, Enum_eParamType.eParamTypeSignedByte, 1, -12, 12, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_DAYLIGHT_SAVING, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 1, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_CREDIT_ALARM_LIMIT, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 1000, 5, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GYRO_ACC_CAL_BEGIN, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 65535, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GYRO_CAL_Y, Enum_eParamType.eParamTypeShort, 2, -32768, 32767, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GYRO_CAL_Z, Enum_eParamType.eParamTypeShort, 2, -32768, 32767, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_ACC_CAL_X, Enum_eParamType.eParamTypeShort, 2, -32768, 32767, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_ACC_CAL_Y, Enum_eParamType.eParamTypeShort, 2, -32768, 32767, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_ACC_CAL_Z, Enum_eParamType.eParamTypeShort, 2, -32768, 32767, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GYRO_ACC_CAL_CHK, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 65535, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_USB_SERIAL_NUMBER, Enum_eParamType.eParamTypeString, 16, 0, 16, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_HW_ABILITATION_FLAGS, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 255, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GEOFENCE_AREAS, Enum_eParamType.eParamTypeByteArray, 160, 0, 160, null, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_VOICE_CALL_ALARM_NUMBERS_TO_CALL, Enum_eParamType.eParamTypeUnsignedByte, 1, 1, 12, 12, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GEOFENCE_ENABLE_VOICE_CALL, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 1, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_BUTTON_2_LATE, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 60, 3, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_MY_TELEPHONE_NUMBER, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_OLD_TELEPHONE_NUMBER, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_COMNET_SERVER_TELEPHONE_NUMBER, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GEOFENCE_SAME_AREA_COUNTER, Enum_eParamType.eParamTypeUnsignedByte, 1, 1, 10, 3, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GEOFENCE_MAX_HDOP, Enum_eParamType.eParamTypeUnsignedByte, 1, 1, 20, 5, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GEOFENCE_MIN_SATELLITES, Enum_eParamType.eParamTypeUnsignedByte, 1, 3, 12, 4, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GEOFENCE_PERIOD, Enum_eParamType.eParamTypeUnsignedShort, 2, 1, 3600, 60, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_GEOFENCE_NOT_MOVING_PERIOD, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 3600, 300, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_ENABLE_MELODY, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 1, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_TIME_BEFORE_START_ALARM, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 60, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_CUSTOMIZATION_TYPE, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 255, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_ANTIROBBERY_ENABLE, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 1, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_ANTIROBBERY_PASSWORD, Enum_eParamType.eParamTypeString, 8, 0, 8, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_SIM_ICCID, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_LAST_CFG_FOOTPRINT, Enum_eParamType.eParamTypeString, 32, 0, 32, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_LAST_CFG_TIMESTAMP, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_SERVER_CLOUD_URL, Enum_eParamType.eParamTypeString, 64, 0, 64, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_MANDOWN_RESTART_TIMEOUT, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 3600, 60, 1),
            new ParamDescrition(Enum_parameterCode._PARAMETER_CORRECTION_SHIFT, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 0, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_FOR_FUTURE_USE_3, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 0, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_FOR_FUTURE_USE_4, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 0, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_FOR_FUTURE_USE_5, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 0, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_LAST_USED_SIM_SCCID, Enum_eParamType.eParamTypeString, 20, 0, 20, "", 1),
            new ParamDescrition(Enum_parameterCode.PARAM_RESTORE_NO_MOVEMENT_ALGORITHM_TIME, Enum_eParamType.eParamTypeUnsignedShort, 2, 0, 3600, 60, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_FALL_DETECTION_SENSITIVITY, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 10, 5, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_CCODECTX_PGA_Stage1, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 255, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_CCODECTX_PGA_Stage2, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 255, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_CCODECTX_ADC_DlgGain, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 255, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_CCODECRX_DAC_DlgGain, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 255, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_CCODECRX_DAC_Gain, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 255, 0, 1),
            new ParamDescrition(Enum_parameterCode.PARAM_CCODECRX_RCV_Gain, Enum_eParamType.eParamTypeUnsignedByte, 1, 0, 255, 0, 1),
        };

        /// <summary>
        /// Runs once, before the class is first used. By then the static field initializer has
        /// already filled ParamDescriptionValues.
        /// </summary>
        static DeviceMemory()
        {
            // Addresses start at byte 0 of device memory.
            uint address = 0;
            // Position follows the array index, not the enum value, so the table order defines
            // both Position and Address.
            for (int i = 0; i < ParamDescriptionValues.Length; i++)
            {
                // Position is the table index: _NOT_SET gets 0 and PARAM_TELEPHONE_NUMBER_1 gets
                // 1.
                ParamDescriptionValues[i].Position = (uint)i;
                // Each parameter starts right where the previous one ended. _NOT_SET (1 byte) is
                // at 0, PARAM_TELEPHONE_NUMBER_1 (20 bytes) at 1, PARAM_TELEPHONE_NUMBER_2 at 21
                // and PARAM_TELEPHONE_NUMBER_3 at 41.
                ParamDescriptionValues[i].Address = address;
                // Inserting, removing or resizing an entry shifts the address of every entry after
                // it.
                address += ParamDescriptionValues[i].Size;
            }
        }
    }
}
