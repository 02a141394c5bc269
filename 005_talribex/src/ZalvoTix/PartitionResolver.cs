/*
 * Builds and reads framed messages for a device link. A frame is 0xa5, a command byte, a
 * little-endian 16-bit data length, the data, and a checksum byte that brings the byte sum of the
 * whole frame to zero mod 256. BuildRequestData makes the data for a command; for parameter
 * writes, BuildSetParameter makes an inner block of parameter code, length and value. BuildFrame
 * then adds the header and checksum. On receipt, DecodeFrame checks size and checksum and builds a
 * Protocol.Answer, and ParseAnswerData turns answer data into a typed value. ParseParameter reads
 * the same code/length/value block back through the DeviceMemory.t table. All methods are static
 * and share only constants.
 */
using System;
using System.Globalization;
using System.Linq;
using talribex.personal;
using talribex.personal.hardware;
using talribex.T_tools;

namespace ZalvoTix
{
    internal static class PartitionResolver
    {
        private const int MaxFrameSize = 4096;

        /// <summary>
        /// WriteHeader writes the literal 0xa5 rather than this constant, so a change here must be
        /// made there as well.
        /// </summary>
        internal const byte StartByte = 0xa5;

        /// <summary>
        /// Four header bytes plus one checksum byte give the size of a frame with empty data;
        /// DecodeFrame uses the literal 5 for the same limit.
        /// </summary>
        private const int MinFrameLength = 5;

        private const int StartByteIndex = 0;

        /// <summary>
        /// Frame offsets: command at 1, length bytes at 2 and 3, data from 4; the methods below use
        /// these numbers as literals.
        /// </summary>
        internal const int CommandIndex = 1;

        private const int LengthIndex = 2;

        internal const int HeaderLength = 4;

        private const int DataOffset = 4;

        /// <summary>
        /// Decides whether buffer[0..count) holds exactly one whole frame. WAIT means read more
        /// bytes, CHKSUM_ERROR means the frame is bad, and FOUND sets answer. The start byte is not
        /// inspected.
        /// </summary>
        internal static Protocol.Enum_decodeResult DecodeFrame(byte[] buffer, int count, out Protocol.Answer answer,
            HelpyOopsVersion version)
        {
            answer = null;
            // Fewer than 5 bytes cannot yet hold the header and the checksum, so the caller must
            // keep reading.
            if (count < 5)
            {
                return Protocol.Enum_decodeResult.WAIT;
            }
            // Count must equal header + data + checksum exactly. Length bytes 02 00 need count 7.
            // Any other count, larger ones too, gives WAIT, so a buffer holding a frame plus extra
            // bytes is never reported as FOUND.
            if (GetDataLength(buffer) != count - 5)
            {
                return Protocol.Enum_decodeResult.WAIT;
            }
            // The checksum is checked only after the length matches, so GetChecksum's index 4 +
            // dataLength lies inside the counted bytes.
            if (!IsChecksumValid(buffer))
            {
                return Protocol.Enum_decodeResult.CHKSUM_ERROR;
            }
            // Only the first count bytes are copied, so any stale bytes after the frame in a
            // reused buffer never reach the Answer.
            answer = new Protocol.Answer((from x in buffer.Take(count) select x).ToArray(), version);
            // An Answer with no data object and a zero code is reported like a checksum failure,
            // so callers treat both the same way.
            if (answer.DataObj == null && (byte)answer.Code == 0)
            {
                return Protocol.Enum_decodeResult.CHKSUM_ERROR;
            }
            return Protocol.Enum_decodeResult.FOUND;
        }

        /// <summary>
        /// Maps a command to the value its answer data carries. Commands with no case, or with an
        /// empty case, return null. The out parameter stays _NOT_SET for every command except
        /// CODE_TypeGetParam.
        /// </summary>
        internal static object ParseAnswerData(Protocol.Enum_commandCode command, byte[] data, HelpyOopsVersion version,
            out Protocol.Enum_parameterCode parameter)
        {
            object result = null;
            parameter = Protocol.Enum_parameterCode._NOT_SET;
            // The culture comes from a string table lookup and is used only by the date parse
            // below.
            CultureInfo culture = CultureInfo.GetCultureInfoByIetfLanguageTag(SymbolTree.FreeDatabase(4259));
            switch (command)
            {
                case Protocol.Enum_commandCode.CODE_TypeGetParam:
                    result = ParseParameter(data, version, out parameter);
                    break;
                case Protocol.Enum_commandCode.CODE_TypeGetProductDate:
                    // Array.Reverse works in place, so the caller's data array is left reversed
                    // after this call.
                    Array.Reverse(data);
                    // After reversal, bytes 0 and 1 form a big-endian 16-bit number, and bytes 2
                    // and 3 are used as they are. For received data 05 0A 34 12, the reversed data
                    // is 12 34 0A 05, so the format receives 4660, 10 and 5. ParseExact throws if
                    // the text does not match the looked-up pattern.
                    result = DateTime.ParseExact(string.Format(SymbolTree.FreeDatabase(4264), (data[0] << 8) + data[1], data[2],
                        data[3]), SymbolTree.FreeDatabase(4287), culture);
                    break;
                case Protocol.Enum_commandCode.CODE_TypeGetProductVersion:
                case Protocol.Enum_commandCode.CODE_GetLastPosition:
                case Protocol.Enum_commandCode.CODE_GetLastUtcDate:
                case Protocol.Enum_commandCode.CODE_GetLastUtcTime:
                case Protocol.Enum_commandCode.CODE_GetBatteryVoltage:
                case Protocol.Enum_commandCode.CODE_GetGsmImei:
                case Protocol.Enum_commandCode.CODE_GetLastSpeed:
                case Protocol.Enum_commandCode.CODE_GetLastDirection:
                case Protocol.Enum_commandCode.CODE_GetGSMModuleInfo:
                    // These answers carry text, which is returned as the string made by
                    // ByteArrayToString.
                    result = data.ByteArrayToString();
                    break;
                case Protocol.Enum_commandCode.CODE_GetEventHeader:
                case Protocol.Enum_commandCode.CODE_GetEventData:
                    result = data.ByteArrayToString();
                    break;
                case Protocol.Enum_commandCode.CODE_GetGpsLevel:
                    // The level arrives as decimal text. Convert.ToInt32 throws FormatException if
                    // the text is not a number, so a malformed answer raises here instead of
                    // returning null.
                    result = Convert.ToInt32(data.ByteArrayToString());
                    break;
                case Protocol.Enum_commandCode.CODE_GetGsmLevel:
                    result = Convert.ToInt32(data.ByteArrayToString());
                    break;
                case Protocol.Enum_commandCode.CODE_GetBatteryLevel:
                    result = Convert.ToInt32(data.ByteArrayToString());
                    break;
                // These commands carry no answer value, so result stays null.
                case Protocol.Enum_commandCode.CODE_TypeSetParam:
                    break;
                case Protocol.Enum_commandCode.CODE_InvokeBootLoader:
                    break;
                case Protocol.Enum_commandCode.CODE_ForceMemsReset:
                    break;
                case Protocol.Enum_commandCode.CODE_ForceSystemReset:
                    break;
                case Protocol.Enum_commandCode.CODE_ForceFactoryReset:
                    break;
                case Protocol.Enum_commandCode.CODE_OpenAudio:
                    break;
                case Protocol.Enum_commandCode.CODE_SetDateTime:
                    break;
                case Protocol.Enum_commandCode.CODE_PauseEventLog:
                    break;
                case Protocol.Enum_commandCode.CODE_ResumeEventLog:
                    break;
                case Protocol.Enum_commandCode.CODE_ClearAllEvents:
                    break;
                case Protocol.Enum_commandCode.CODE_ForceTestCall:
                    break;
                case Protocol.Enum_commandCode.CODE_CloseAudio:
                    break;
                case Protocol.Enum_commandCode.CODE_BootFromOtherBank:
                    break;
                case Protocol.Enum_commandCode.CODE_LockWithCurrentSim:
                    break;
                case Protocol.Enum_commandCode.CODE_StartUnsolicitedMessages:
                    break;
            }
            return result;
        }

        /// <summary>
        /// The data holds a 2-byte parameter code, a 2-byte little-endian length, then the value.
        /// This is the same block that BuildSetParameter builds. For data 05 00 02 00 34 12, value
        /// becomes 34 12 and is decoded by the table entry's type tag. A 16-bit type would read
        /// 0x1234 = 4660 on a little-endian machine.
        /// </summary>
        private static object ParseParameter(byte[] data, HelpyOopsVersion version, out Protocol.Enum_parameterCode parameter)
        {
            try
            {
                // Value holds everything after the 2-byte code, including the length bytes that
                // HasValidLength checks below.
                byte[] value = new byte[data.Length - 2];
                // BitConverter reads the code in the machine's byte order, not always
                // little-endian.
                parameter =
                    (Protocol.Enum_parameterCode)
                        BitConverter.ToInt16((from x in data.Take(2) select x).ToArray(), 0);
                // For ADVANCED devices, raw codes above 85 are shifted by 1000. Raw 90 becomes
                // 1090, which falls in the 1087–1096 range that IsSupportedParameter accepts.
                if (version == HelpyOopsVersion.ADVANCED)
                {
                    if ((int)parameter > 85)
                    {
                        parameter += 1000;
                    }
                }
                // The out parameter is already set here, so a caller gets the decoded code even
                // when the value is not read and null is returned.
                if (!IsSupportedParameter(parameter))
                {
                    return null;
                }
                Array.Copy(data, 2, value, 0, value.Length);
                // A length field that disagrees with the received byte count gives null rather
                // than an exception.
                if (!HasValidLength(value))
                {
                    return null;
                }
                // The two length bytes are dropped, so value now holds only the payload that the
                // type switch reads.
                value = (from x in value.Skip(2) select x).ToArray();
                DeviceMemory.TreeNodeTable entry = DeviceMemory.t[parameter];
                // The table entry must name the same code it is stored under; a mismatch means the
                // table and the enum disagree, and an IncoherenceException is thrown.
                if (entry.cn != parameter)
                {
                    throw new IncoherenceException(SymbolTree.FreeDatabase(4304));
                }
                // The entry's type tag decides how many bytes are read and how they are converted.
                switch (entry.syncObjectInitialized)
                {
                    case DeviceMemory.VectorOptions.syncObjectInitialized:
                    case DeviceMemory.VectorOptions.lineList:
                        // These two tags read a single byte and return it boxed as a byte.
                        return value[0];
                    case DeviceMemory.VectorOptions.pathDisposed:
                        // Multi-byte numbers are read from offset 0 in machine byte order and then
                        // passed through the entry's DetachServer before return.
                        return entry.DetachServer(BitConverter.ToInt16(value, 0));
                    case DeviceMemory.VectorOptions.currentNode:
                        return entry.DetachServer(BitConverter.ToUInt16(value, 0));
                    case DeviceMemory.VectorOptions.parentAddress:
                        return entry.DetachServer(BitConverter.ToInt32(value, 0));
                    case DeviceMemory.VectorOptions.nextLock:
                        return entry.DetachServer(BitConverter.ToUInt32(value, 0));
                    case DeviceMemory.VectorOptions.parentData:
                        // Trailing NUL bytes are removed, undoing the zero padding that
                        // BuildSetParameter adds to fixed-length text fields.
                        return value.ByteArrayToString().TrimEnd('\0');
                    case DeviceMemory.VectorOptions.categoryInstance:
                        // This tag returns the payload bytes as they are, without conversion.
                        return value;
                    default:
                        throw new IncoherenceException(SymbolTree.FreeDatabase(4397));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged to the console and rethrown with `throw;`, which keeps
                // the original stack trace for the caller.
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the inner block: code in 2 bytes, payload length in 2 bytes, then the payload,
        /// all low byte first. Code is what goes on the wire, while parameter selects the table
        /// entry. BuildRequestData passes its own parameter as code and tableParameter as
        /// parameter, so the two can differ.
        /// </summary>
        private static byte[] BuildSetParameter(Protocol.Enum_parameterCode code, Protocol.Enum_parameterCode parameter, object value)
        {
            byte[] payload;
            uint fixedLength = 0u;
            DeviceMemory.TreeNodeTable entry = DeviceMemory.t[parameter];
            // For these text parameters, fixedLength takes the entry's parentAddress, so the text
            // is padded to that size below. Every other parameter keeps fixedLength 0.
            switch (parameter)
            {
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_1:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_2:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_3:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_4:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_5:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_6:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_7:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_8:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_9:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_10:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_11:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_12:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ID_STRING:
                case Protocol.Enum_parameterCode.PARAM_SMS_PASSWORD:
                case Protocol.Enum_parameterCode.PARAM_INTERNATIONAL_CODE:
                case Protocol.Enum_parameterCode.PARAM_GPRS_APN:
                case Protocol.Enum_parameterCode.PARAM_GPRS_USER:
                case Protocol.Enum_parameterCode.PARAM_GPRS_PASSWORD:
                case Protocol.Enum_parameterCode.PARAM_USB_SERIAL_NUMBER:
                case Protocol.Enum_parameterCode.PARAM_MY_TELEPHONE_NUMBER:
                case Protocol.Enum_parameterCode.PARAM_OLD_TELEPHONE_NUMBER:
                case Protocol.Enum_parameterCode.PARAM_COMNET_SERVER_TELEPHONE_NUMBER:
                case Protocol.Enum_parameterCode.PARAM_ANTIROBBERY_PASSWORD:
                case Protocol.Enum_parameterCode.PARAM_SIM_ICCID:
                case Protocol.Enum_parameterCode.PARAM_LAST_CFG_FOOTPRINT:
                case Protocol.Enum_parameterCode.PARAM_LAST_CFG_TIMESTAMP:
                case Protocol.Enum_parameterCode.PARAM_SERVER_CLOUD_URL:
                case Protocol.Enum_parameterCode.PARAM_LAST_USED_SIM_SCCID:
                    fixedLength = entry.parentAddress;
                    break;
                case Protocol.Enum_parameterCode.PARAM_AUTOMATIC_ANSWER:
                case Protocol.Enum_parameterCode.PARAM_ROOM_MONITOR:
                case Protocol.Enum_parameterCode.PARAM_DAYLIGHT_SAVING:
                case Protocol.Enum_parameterCode.PARAM_ENABLE_MELODY:
                case Protocol.Enum_parameterCode.PARAM_ANTIROBBERY_ENABLE:
                    // A bool value becomes the int 1 or 0, so the numeric conversions below accept
                    // it.
                    value = (bool)value != false ? 1 : 0;
                    break;
                case Protocol.Enum_parameterCode.PARAM_TIME_ZONE:
                    value = (sbyte)(value);
                    break;
            }
            // The same coherence check as in ParseParameter, made before any conversion.
            if (entry.cn != parameter)
            {
                throw new IncoherenceException(SymbolTree.FreeDatabase(4304));
            }
            // The value is replaced by the result of the entry's FreeDatabase, and that result is
            // what gets encoded.
            value = entry.FreeDatabase(value);
            byte[] frame;
            DeviceMemory.VectorOptions variableType = entry.syncObjectInitialized;
            switch (variableType)
            {
                case DeviceMemory.VectorOptions.syncObjectInitialized:
                    // Convert.ToSByte takes values from -128 to 127, and the byte cast keeps the
                    // bit pattern, so -1 is sent as 0xFF.
                    payload = new[] { (byte)Convert.ToSByte(value) };
                    break;
                case DeviceMemory.VectorOptions.lineList:
                    payload = new[] { (byte)value };
                    break;
                case DeviceMemory.VectorOptions.pathDisposed:
                    short shortValue = Convert.ToInt16(value);
                    // The entry's ft must accept the value, or an OutOfBoundsException carrying
                    // the entry's code name is thrown. The same rule holds for the 32-bit and
                    // unsigned cases below.
                    if (entry.ft(shortValue))
                    {
                        // GetBytes gives the machine's byte order, which matches the order
                        // ParseParameter reads back with BitConverter.
                        payload = BitConverter.GetBytes(shortValue);
                    }
                    else
                    {
                        throw new OutOfBoundsException(entry.cn.ToString());
                    }
                    break;
                case DeviceMemory.VectorOptions.currentNode:
                {
                    ushort ushortValue = Convert.ToUInt16(value);
                    if (entry.ft(ushortValue))
                    {
                        payload = BitConverter.GetBytes(ushortValue);
                    }
                    else
                    {
                        throw new OutOfBoundsException(entry.cn.ToString());
                    }
                    break;
                }
                case DeviceMemory.VectorOptions.parentAddress:
                {
                    int intValue = Convert.ToInt32(value);
                    if (entry.ft(intValue))
                    {
                        payload = BitConverter.GetBytes(intValue);
                    }
                    else
                    {
                        throw new OutOfBoundsException(entry.cn.ToString());
                    }
                    break;
                }
                case DeviceMemory.VectorOptions.nextLock:
                {
                    uint uintValue = Convert.ToUInt32(value);
                    if (entry.ft(uintValue))
                    {
                        payload = BitConverter.GetBytes(uintValue);
                    }
                    else
                    {
                        throw new OutOfBoundsException(entry.cn.ToString());
                    }
                    break;
                }
                case DeviceMemory.VectorOptions.parentData:
                {
                    byte[] text = ((string)value).StringToByteArray();
                    // Text longer than the entry's parentAddress is refused, so the copy into the
                    // fixed-size payload below cannot overrun.
                    if (text.Length <= entry.parentAddress)
                    {
                        if (fixedLength > 0u)
                        {
                            // The new array starts as zeros, so "abc" written to a fixed length of
                            // 20 gives 3 text bytes and 17 zero bytes.
                            payload = new byte[fixedLength];
                            Array.Copy(text, payload, text.Length);
                        }
                        else
                        {
                            payload = text;
                        }
                    }
                    else
                    {
                        throw new OutOfBoundsException(entry.cn.ToString());
                    }
                    break;
                }
                case DeviceMemory.VectorOptions.categoryInstance:
                    // Raw byte values are sent as they are; the entry's FreeDatabase result must
                    // be a byte array here, or the cast throws.
                    payload = (byte[])value;
                    break;
                default:
                    throw new IncoherenceException(SymbolTree.FreeDatabase(4397));
            }
            // Header layout example: code 0x0105 with a 2-byte payload gives 05 01 02 00 followed
            // by the payload, 6 bytes in total.
            frame = new byte[payload.Length + 4];
            frame[0] = (byte)code;
            frame[1] = (byte)((int)code >> 8);
            frame[2] = (byte)payload.Length;
            frame[3] = (byte)(payload.Length >> 8);
            Array.Copy(payload, 0, frame, 4, payload.Length);
            return frame;
        }

        /// <summary>
        /// Returns true for the listed codes, including _NOT_SET and _PARAMETER_CORRECTION_SHIFT.
        /// It returns false for the three reserved codes. Any other code is accepted only when it
        /// lies in 1087–1096.
        /// </summary>
        private static bool IsSupportedParameter(Protocol.Enum_parameterCode parameter)
        {
            switch (parameter)
            {
                case Protocol.Enum_parameterCode._NOT_SET:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_1:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_2:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_3:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_4:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_5:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_6:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_7:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_8:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_9:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_10:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_11:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_NUMBER_12:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_1:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_2:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_3:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_4:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_5:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_6:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_7:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_8:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_9:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_10:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_11:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ACTIVATIONS_12:
                case Protocol.Enum_parameterCode.PARAM_VOICE_VOLUME:
                case Protocol.Enum_parameterCode.PARAM_TELEPHONE_ID_STRING:
                case Protocol.Enum_parameterCode.PARAM_BUTTON_1_LATE:
                case Protocol.Enum_parameterCode.PARAM_CYCLES_CALLS_SOS_SMS:
                case Protocol.Enum_parameterCode.PARAM_CYCLES_CALLS_SOS_VOICE_CALL:
                case Protocol.Enum_parameterCode.PARAM_GPS_ON_OFF_WAKE_MINUTES:
                case Protocol.Enum_parameterCode.PARAM_GPS_CYCLE_TRACK_UPDATE_PERIOD_SECONDS:
                case Protocol.Enum_parameterCode.PARAM_ALARM_VOICE_CALL_CONVERSATION_TIMEOUT:
                case Protocol.Enum_parameterCode.PARAM_GENERIC_VOICE_CALL_CONVERSATION_TIMEOUT:
                case Protocol.Enum_parameterCode.PARAM_DELAY_BETWEEN_CALLS:
                case Protocol.Enum_parameterCode.PARAM_INCOMING_CALL_RINGS:
                case Protocol.Enum_parameterCode.PARAM_MICROPHONE_VOLUME:
                case Protocol.Enum_parameterCode.PARAM_MANDOWN_DETECTION_TIMEOUT:
                case Protocol.Enum_parameterCode.PARAM_SOS_SMS_WAIT_TIME:
                case Protocol.Enum_parameterCode.PARAM_AUTOMATIC_ANSWER:
                case Protocol.Enum_parameterCode.PARAM_FALL_DETECTION_MODE:
                case Protocol.Enum_parameterCode.PARAM_AUTOTEST_BEGIN:
                case Protocol.Enum_parameterCode.PARAM_AUTOTEST_PERIOD:
                case Protocol.Enum_parameterCode.PARAM_ROOM_MONITOR:
                case Protocol.Enum_parameterCode.PARAM_RING_VOLUME:
                case Protocol.Enum_parameterCode.PARAM_SMS_PASSWORD:
                case Protocol.Enum_parameterCode.PARAM_INTERNATIONAL_CODE:
                case Protocol.Enum_parameterCode.PARAM_GPRS_APN:
                case Protocol.Enum_parameterCode.PARAM_UART_DEBUG_FLAGS:
                case Protocol.Enum_parameterCode.PARAM_GPS_CYCLE_TRACK_SEARCH_PERIOD_MINUTES:
                case Protocol.Enum_parameterCode.PARAM_GPS_CYCLE_TRACK_MIN_ACQ_TIME_MINUTES:
                case Protocol.Enum_parameterCode.PARAM_DURING_ALARM_INCOMING_CALL_ANSWER:
                case Protocol.Enum_parameterCode.PARAM_GPRS_USER:
                case Protocol.Enum_parameterCode.PARAM_GPRS_PASSWORD:
                case Protocol.Enum_parameterCode.PARAM_TIME_ZONE:
                case Protocol.Enum_parameterCode.PARAM_DAYLIGHT_SAVING:
                case Protocol.Enum_parameterCode.PARAM_CREDIT_ALARM_LIMIT:
                case Protocol.Enum_parameterCode.PARAM_GYRO_ACC_CAL_BEGIN:
                case Protocol.Enum_parameterCode.PARAM_GYRO_CAL_Y:
                case Protocol.Enum_parameterCode.PARAM_GYRO_CAL_Z:
                case Protocol.Enum_parameterCode.PARAM_ACC_CAL_X:
                case Protocol.Enum_parameterCode.PARAM_ACC_CAL_Y:
                case Protocol.Enum_parameterCode.PARAM_ACC_CAL_Z:
                case Protocol.Enum_parameterCode.PARAM_GYRO_ACC_CAL_CHK:
                case Protocol.Enum_parameterCode.PARAM_USB_SERIAL_NUMBER:
                case Protocol.Enum_parameterCode.PARAM_HW_ABILITATION_FLAGS:
                case Protocol.Enum_parameterCode.PARAM_GEOFENCE_AREAS:
                case Protocol.Enum_parameterCode.PARAM_VOICE_CALL_ALARM_NUMBERS_TO_CALL:
                case Protocol.Enum_parameterCode.PARAM_GEOFENCE_ENABLE_VOICE_CALL:
                case Protocol.Enum_parameterCode.PARAM_BUTTON_2_LATE:
                case Protocol.Enum_parameterCode.PARAM_MY_TELEPHONE_NUMBER:
                case Protocol.Enum_parameterCode.PARAM_OLD_TELEPHONE_NUMBER:
                case Protocol.Enum_parameterCode.PARAM_COMNET_SERVER_TELEPHONE_NUMBER:
                case Protocol.Enum_parameterCode.PARAM_GEOFENCE_SAME_AREA_COUNTER:
                case Protocol.Enum_parameterCode.PARAM_GEOFENCE_MAX_HDOP:
                case Protocol.Enum_parameterCode.PARAM_GEOFENCE_MIN_SATELLITES:
                case Protocol.Enum_parameterCode.PARAM_GEOFENCE_PERIOD:
                case Protocol.Enum_parameterCode.PARAM_GEOFENCE_NOT_MOVING_PERIOD:
                case Protocol.Enum_parameterCode.PARAM_ENABLE_MELODY:
                case Protocol.Enum_parameterCode.PARAM_TIME_BEFORE_START_ALARM:
                case Protocol.Enum_parameterCode.PARAM_CUSTOMIZATION_TYPE:
                case Protocol.Enum_parameterCode.PARAM_ANTIROBBERY_ENABLE:
                case Protocol.Enum_parameterCode.PARAM_ANTIROBBERY_PASSWORD:
                case Protocol.Enum_parameterCode.PARAM_SIM_ICCID:
                case Protocol.Enum_parameterCode.PARAM_LAST_CFG_FOOTPRINT:
                case Protocol.Enum_parameterCode.PARAM_LAST_CFG_TIMESTAMP:
                case Protocol.Enum_parameterCode.PARAM_SERVER_CLOUD_URL:
                case Protocol.Enum_parameterCode.PARAM_MANDOWN_RESTART_TIMEOUT:
                case Protocol.Enum_parameterCode._PARAMETER_CORRECTION_SHIFT:
                    return true;
                case Protocol.Enum_parameterCode.PARAM_FOR_FUTURE_USE_3:
                case Protocol.Enum_parameterCode.PARAM_FOR_FUTURE_USE_4:
                case Protocol.Enum_parameterCode.PARAM_FOR_FUTURE_USE_5:
                    return false;
                default:
                    // Raw ADVANCED codes 87–96 land in this range after ParseParameter adds 1000.
                    if ((int)parameter >= 1087 &&
                        (int)parameter <= 1096)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// The first two bytes give a little-endian length that must equal the rest of the array.
        /// For 02 00 34 12, 2 + 0 × 256 = 2 = 4 − 2, so the check passes. The array needs at least
        /// 2 bytes, or the indexing throws.
        /// </summary>
        private static bool HasValidLength(byte[] data)
        {
            return data[0] + data[1] * 256 == data.Length - 2;
        }

        /// <summary>
        /// Returns the data for a request frame. Commands without a case, and commands with an
        /// empty case, get an empty array, which BuildFrame turns into a 5-byte frame.
        /// </summary>
        internal static byte[] BuildRequestData(Protocol.Enum_commandCode command, Protocol.Enum_parameterCode parameter,
            Protocol.Enum_parameterCode tableParameter, object value)
        {
            byte[] result = new byte[0];
            switch (command)
            {
                case Protocol.Enum_commandCode.CODE_TypeGetParam:
                    // A read request carries only the parameter code as a 16-bit value in machine
                    // byte order.
                    result = BitConverter.GetBytes((short)parameter);
                    break;
                case Protocol.Enum_commandCode.CODE_TypeSetParam:
                    result = BuildSetParameter(parameter, tableParameter, value);
                    break;
                case Protocol.Enum_commandCode.CODE_SetService:
                    // Convert.ToByte throws OverflowException for values outside 0–255, so a
                    // larger service value never gets truncated.
                    result = new[] { Convert.ToByte(value) };
                    break;
                case Protocol.Enum_commandCode.CODE_TypeGetProductVersion:
                    break;
                case Protocol.Enum_commandCode.CODE_InvokeBootLoader:
                    break;
                case Protocol.Enum_commandCode.CODE_ForceMemsReset:
                    break;
                case Protocol.Enum_commandCode.CODE_ForceSystemReset:
                    break;
                case Protocol.Enum_commandCode.CODE_ForceFactoryReset:
                    break;
                case Protocol.Enum_commandCode.CODE_OpenAudio:
                    break;
                case Protocol.Enum_commandCode.CODE_GetLastPosition:
                    break;
                case Protocol.Enum_commandCode.CODE_GetLastUtcDate:
                    break;
                case Protocol.Enum_commandCode.CODE_GetLastUtcTime:
                    break;
                case Protocol.Enum_commandCode.CODE_GetBatteryVoltage:
                    break;
                case Protocol.Enum_commandCode.CODE_SetDateTime:
                    break;
                case Protocol.Enum_commandCode.CODE_GetEventHeader:
                    break;
                case Protocol.Enum_commandCode.CODE_GetEventData:
                    break;
                case Protocol.Enum_commandCode.CODE_PauseEventLog:
                    break;
                case Protocol.Enum_commandCode.CODE_ResumeEventLog:
                    break;
                case Protocol.Enum_commandCode.CODE_ClearAllEvents:
                    break;
                case Protocol.Enum_commandCode.CODE_ForceTestCall:
                    break;
                case Protocol.Enum_commandCode.CODE_GetGpsLevel:
                    break;
                case Protocol.Enum_commandCode.CODE_GetGsmLevel:
                    break;
                case Protocol.Enum_commandCode.CODE_GetGsmImei:
                    break;
                case Protocol.Enum_commandCode.CODE_GetBatteryLevel:
                    break;
                case Protocol.Enum_commandCode.CODE_CloseAudio:
                    break;
                case Protocol.Enum_commandCode.CODE_TypeGetProductDate:
                    break;
                case Protocol.Enum_commandCode.CODE_GetLastSpeed:
                    break;
                case Protocol.Enum_commandCode.CODE_GetLastDirection:
                    break;
                case Protocol.Enum_commandCode.CODE_BootFromOtherBank:
                    break;
                case Protocol.Enum_commandCode.CODE_LockWithCurrentSim:
                    break;
                case Protocol.Enum_commandCode.CODE_GetGSMModuleInfo:
                    break;
                case Protocol.Enum_commandCode.CODE_StartUnsolicitedMessages:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Adds the first count bytes with byte wraparound, then applies XOR 0xFF and +1, which is
        /// the two's complement. Sum and checksum therefore total 0 mod 256. For A5 01 00 00, the
        /// sum is 0xA6, XOR gives 0x59, and +1 gives 0x5A.
        /// </summary>
        private static byte ComputeChecksum(byte[] buffer, int count)
        {
            int index;
            byte checksum = 0;
            for (index = 0; index < count; index++)
            {
                checksum += buffer[index];
            }
            checksum ^= 0xFF;
            checksum++;
            return checksum;
        }

        /// <summary>
        /// The checksum covers the 4 header bytes and the data, but never the checksum byte itself.
        /// </summary>
        private static bool ChecksumMatches(byte[] buffer, int dataLength, byte checksum)
        {
            return checksum == ComputeChecksum(buffer, 4 + dataLength);
        }

        /// <summary>
        /// The length is written low byte first; 300 (0x012C) becomes 2C 01, which GetDataLength
        /// reads back as 0x2C + 0x01 × 256.
        /// </summary>
        private static void WriteHeader(byte[] frame, byte command, int dataLength)
        {
            frame[0] = 0xa5;
            frame[1] = command;
            frame[2] = (byte)(dataLength & 0xFF);
            frame[3] = (byte)((dataLength >> 8) & 0xFF);
        }

        private static byte ComputeFrameChecksum(byte[] frame)
        {
            return ComputeChecksum(frame, 4 + GetDataLength(frame));
        }

        /// <summary>
        /// The frame is header, data and one checksum byte. An empty data array gives A5, command,
        /// 00 00, then the checksum; for command 01 that is A5 01 00 00 5A.
        /// </summary>
        internal static byte[] BuildFrame(byte command, byte[] data)
        {
            byte[] frame = new byte[4 + data.Length + 1];
            WriteHeader(frame, command, data.Length);
            if (data.Length != 0)
            {
                Array.Copy(data, 0, frame, 4, data.Length);
            }
            // The checksum position is read back from the header just written, so it lands right
            // after the copied data.
            frame[4 + GetDataLength(frame)] = ComputeFrameChecksum(frame);
            return frame;
        }

        /// <summary>
        /// Compares the stored checksum byte with one recomputed over header and data, using the
        /// length taken from the frame's own header.
        /// </summary>
        private static bool IsChecksumValid(byte[] frame)
        {
            int dataLength = GetDataLength(frame);
            return ChecksumMatches(frame, dataLength, GetChecksum(frame, dataLength));
        }

        /// <summary>
        /// Copies dataLength − 1 bytes starting at index 5, which is the data without its first
        /// byte, and stops before the checksum. With data length 3 the result is frame[5] and
        /// frame[6], and the checksum sits at frame[7]. The data length must be at least 1.
        /// </summary>
        internal static byte[] GetFrameData(byte[] frame)
        {
            byte[] data = new byte[GetDataLength(frame) - 1];
            Array.Copy(frame, 5, data, 0, data.Length);
            return data;
        }

        /// <summary>
        /// Reads the little-endian 16-bit length from bytes 2 and 3, in the range 0–65535. The
        /// frame needs at least 4 bytes.
        /// </summary>
        private static int GetDataLength(byte[] frame)
        {
            return frame[2] + frame[3] * 256;
        }

        /// <summary>
        /// The checksum sits directly after the data, at 4 + dataLength; DecodeFrame only calls
        /// this after the byte count has been confirmed.
        /// </summary>
        private static byte GetChecksum(byte[] frame, int dataLength)
        {
            return frame[4 + dataLength];
        }
    }
}
