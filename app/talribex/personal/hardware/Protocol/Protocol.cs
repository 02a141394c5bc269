/*
 * Builds and parses the device's frames: a start byte, a command code, a two-byte data length
 * stored low byte first, the data, and one checksum byte. Outgoing requests go through
 * CreateCommandData, which turns a command and a parameter value into payload bytes, and then
 * CreateFrame, which adds the header and checksum. Incoming bytes go to ConvertFrame, which waits
 * until the length field matches the bytes received, verifies the checksum and builds an Answer.
 * ConvertDataArrayToAnswerObject turns a payload into a typed value according to the command.
 * Parameter values are encoded and decoded against DeviceMemory.ParamDescriptionValues, which must
 * be indexed by parameter code.
 */
using System;
using System.Linq;
using System.Text;
using talribex.T_tools;
using talribex.logger;

namespace talribex.personal.hardware.Protocol
{
	static class Protocol
	{

	    private const int MAX_BUFFER_SIZE = 4096;

		/// <summary>
		/// Start-of-frame marker written at byte 0 of every frame built by MakeHeader.
		/// </summary>
		internal const byte STX = 0xA5;
		/// <summary>
		/// Four header bytes plus the checksum byte, which is the size of a frame with no data; a
		/// frame with N data bytes is N + 5 bytes long.
		/// </summary>
		internal const int MINIMUM_PACKET_SIZE = 5;
		internal const int FRAME_POSITION_STX = 0;
		internal const int FRAME_POSITION_CODE = 1;
		internal const int FRAME_POSITION_LENGTH = 2;
		/// <summary>
		/// The header is STX, code and two length bytes, so data starts at index 4 and the checksum
		/// sits at index 4 + data length.
		/// </summary>
		internal const int FRAME_POSITION_DATA = 4;
		internal const int FRAME_HEADER_SIZE = 4;

        /// <summary>
        /// Decodes the first lastSet bytes of a receive buffer. It returns WAIT unless the length
        /// field announces exactly lastSet - 5 data bytes, so the caller keeps collecting bytes and
        /// calls again; a header announcing 3 data bytes only matches when lastSet is 8. ans stays
        /// null unless the checksum passes.
        /// </summary>
        internal static Enum_decodeResult ConvertFrame(byte[] buffer, int lastSet, out Answer ans)
        {
        	ans  = null;
            // if we cannot even read the minimum size, escape...
            if (lastSet < Protocol.MINIMUM_PACKET_SIZE)
                return Enum_decodeResult.WAIT;
            // check if the token has a valid lenght
            if (Protocol.GetDataLenght(buffer) != lastSet - Protocol.MINIMUM_PACKET_SIZE)
                return Enum_decodeResult.WAIT;
            // check if the checksum is right
            if (!Protocol.VerifyFrameChecksum(buffer))
                return Enum_decodeResult.CHKSUM_ERROR;

            // buffer.Take(lastSet) -> We take the whole buffer
            ans = new Answer(buffer.Take(lastSet).ToArray());
            // An Answer that yields neither a value nor a command code is reported as a checksum
            // error, so callers handle it like a corrupted frame.
            if (ans.DataObj == null && ans.Code == Enum_commandCode.CODE_NOT_SET)
                return Enum_decodeResult.CHKSUM_ERROR;
            else
                Log.Debug(string.Format("Decoded as {0} -> {1} {2}",ans.ResType,ans.Code,ans.ParameterCode));
            return Enum_decodeResult.FOUND;
            
        }

        /// <summary>
        /// Chooses the decoding by command code. parameterCode stays NOT_SET for every command
        /// except CODE_TypeGetParam. Commands that carry no answer value, and any code not listed,
        /// return null.
        /// </summary>
        static internal object ConvertDataArrayToAnswerObject(Enum_commandCode code, byte[] data, out Enum_parameterCode parameterCode)
        {
        	object obj = null;
        	parameterCode = Enum_parameterCode.NOT_SET;
        	// A fixed English culture keeps date parsing independent of the machine's regional
        	// settings.
        	System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfoByIetfLanguageTag("en");
            switch (code)
            {
                case Enum_commandCode.CODE_TypeGetParam:
                    obj = DecodeParam(data,out parameterCode  );
                    break;
                case Enum_commandCode.CODE_TypeGetProductDate:
                	// Reverses the caller's array in place. A four-byte payload arrives as day,
                	// month, year low byte, year high byte; after reversing, indexes 0 and 1 hold
                	// the year's high and low bytes, 2 the month and 3 the day. Fewer than four
                	// bytes throws.
                	Array.Reverse(data);
                	// The year is rebuilt as high * 256 + low, and month and day are formatted
                	// without padding, which is why the pattern uses single M and d.
                	obj = DateTime.ParseExact(string.Format("{0}-{1}-{2}",(data[0]<<8)+(data[1]),data[2],data[3]),"yyyy-M-d",culture);
                    break;
                case Enum_commandCode.CODE_TypeGetProductVersion:
                case Enum_commandCode.CODE_GetLastPosition:
                case Enum_commandCode.CODE_GetLastUtcDate:
                case Enum_commandCode.CODE_GetLastUtcTime:
                case Enum_commandCode.CODE_GetBatteryVoltage:
                case Enum_commandCode.CODE_GetGsmImei:
                case Enum_commandCode.CODE_GetLastSpeed:
                case Enum_commandCode.CODE_GetLastDirection:
                case Enum_commandCode.CODE_GetGSMModuleInfo:
                    // These payloads are text and are returned as strings without further parsing.
                    obj = data.ByteArrayToString();;
                    break;
                case Enum_commandCode.CODE_GetEventHeader:
                case Enum_commandCode.CODE_GetEventData:
                    obj = data.ByteArrayToString();;
                    break;
	            case Enum_commandCode.CODE_GetGpsLevel:
	                // Level values arrive as decimal digit text; Convert.ToInt32 throws
	                // FormatException if the text is not a number.
	                obj = Convert.ToInt32(data.ByteArrayToString());
	                break;
	            case Enum_commandCode.CODE_GetGsmLevel:
	                obj = Convert.ToInt32(data.ByteArrayToString());
	                break;
	             case Enum_commandCode.CODE_GetBatteryLevel:
	                obj = Convert.ToInt32(data.ByteArrayToString());
	                break;
                // Set and action commands only acknowledge, so obj stays null for them.
                case Enum_commandCode.CODE_TypeSetParam:
                	// nothing to do
                    break;
                case Enum_commandCode.CODE_InvokeBootLoader:
                	// nothing to do
                    break;
                case Enum_commandCode.CODE_ForceMemsReset:
                    break;
                case Enum_commandCode.CODE_ForceSystemReset:
                    break;
                case Enum_commandCode.CODE_ForceFactoryReset:
                    break;
                case Enum_commandCode.CODE_OpenAudio:
                	// nothing to do
                    break;
                case Enum_commandCode.CODE_SetDateTime:
                    break;
                case Enum_commandCode.CODE_PauseEventLog:
                    break;
                case Enum_commandCode.CODE_ResumeEventLog:
                    break;
                case Enum_commandCode.CODE_ClearAllEvents:
                    break;
                case Enum_commandCode.CODE_ForceTestCall:
                    break;
                case Enum_commandCode.CODE_CloseAudio:
                	// nothing to do
                    break;
                case Enum_commandCode.CODE_BootFromOtherBank:
                	// nothing to do
                    break;
                case Enum_commandCode.CODE_LockWithCurrentSim:
                	// nothing to do
                    break;
                case Enum_commandCode.CODE_StartUnsolicitedMessages:
                	// nothing to do
                    break;

            }
            
            return obj;
        }

        /// <summary>
        /// The payload is two bytes of parameter code, two bytes of value length (low byte first),
        /// then the value. For example [05 00 02 00 10 27] gives code 5, a length of 2 that matches
        /// the two remaining bytes, and a short of 0x2710 = 10000 that is then scaled. Data shorter
        /// than four bytes throws.
        /// </summary>
        static private object DecodeParam(byte[] data, out Enum_parameterCode parameterCode)
        {
            byte[] newData = new byte[data.Length - 2];
            // BitConverter uses the machine's byte order; on little-endian hosts this matches the
            // low-byte-first code written by ConvertRequestObjectToDataArray.
            parameterCode = (Enum_parameterCode)BitConverter.ToInt16(data.Take(2).ToArray(), 0);

            Array.Copy(data, 2, newData, 0, newData.Length);

            // A length field that disagrees with the bytes actually present gives null rather than
            // a partly decoded value.
            if (!CheckRemainingLength(newData))
                return null;

            // skip the first two bytes
            newData = newData.Skip(2).ToArray();
            
            // The table is looked up by position, so the check below throws if the entry at that
            // index describes a different parameter.
            DeviceMemory.ParamDescrition p = DeviceMemory.ParamDescriptionValues[(int)parameterCode];

            if (p.ParamCode != parameterCode)
                throw new InchoerenceException("Wrong data stored on \"ParamDescriptionValues\"!");
            switch (p.ParamType)
            {
            	// Byte-sized values are returned as the raw byte with no scaling.
            	case DeviceMemory.Enum_eParamType.eParamTypeSignedByte:
            	case DeviceMemory.Enum_eParamType.eParamTypeUnsignedByte:
                    return newData[0];
                case DeviceMemory.Enum_eParamType.eParamTypeShort:
                    return p.GetScaledParamFromReal(BitConverter.ToInt16(newData, 0));
                case DeviceMemory.Enum_eParamType.eParamTypeUnsignedShort:
                    return p.GetScaledParamFromReal(BitConverter.ToUInt16(newData, 0));
                case DeviceMemory.Enum_eParamType.eParamTypeInt:
                    return p.GetScaledParamFromReal(BitConverter.ToInt32(newData, 0));
                case DeviceMemory.Enum_eParamType.eParamTypeUnsignedInt:
                    return p.GetScaledParamFromReal(BitConverter.ToUInt32(newData, 0));
                case DeviceMemory.Enum_eParamType.eParamTypeString:
                    // Strings are zero-padded to a fixed size when written, so trailing NUL
                    // characters are stripped here.
                    return newData.ByteArrayToString().TrimEnd('\0');
                case DeviceMemory.Enum_eParamType.eParamTypeByteArray:
                	return newData;
                default:
                    throw new InchoerenceException("Parameter type error");
            }
        }
        
        /// <summary>
        /// Encodes a set-parameter value as parameter code (2 bytes, low first), value length (2
        /// bytes, low first) and value bytes, the same layout DecodeParam reads. Per-code
        /// conversions run first, then scaling to the raw value, then encoding by parameter type.
        /// </summary>
        static private byte[] ConvertRequestObjectToDataArray(Enum_parameterCode parameterCode, object info)
        {
            byte[] dsr;
            uint additionalBytesCount = 0;
            DeviceMemory.ParamDescrition p = DeviceMemory.ParamDescriptionValues[(int)parameterCode];
            switch (parameterCode)
            {
                case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_1:
                case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_2:
                case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_3:
                case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_4:
                case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_5:
                case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_6:
                case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_7:
                case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_8:
                case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_9:
	            case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_10:
	            case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_11:
	            case Enum_parameterCode.PARAM_TELEPHONE_NUMBER_12:
	            case Enum_parameterCode.PARAM_TELEPHONE_ID_STRING:
	            case Enum_parameterCode.PARAM_SMS_PASSWORD:
	            case Enum_parameterCode.PARAM_INTERNATIONAL_CODE:
	            case Enum_parameterCode.PARAM_GPRS_APN:	
	            case Enum_parameterCode.PARAM_GPRS_USER:	
	            case Enum_parameterCode.PARAM_GPRS_PASSWORD:	
	            case Enum_parameterCode.PARAM_USB_SERIAL_NUMBER:	
	            case Enum_parameterCode.PARAM_MY_TELEPHONE_NUMBER:	
	            case Enum_parameterCode.PARAM_OLD_TELEPHONE_NUMBER:	
	            case Enum_parameterCode.PARAM_COMNET_SERVER_TELEPHONE_NUMBER:	
	            case Enum_parameterCode.PARAM_ANTIROBBERY_PASSWORD:	
	            case Enum_parameterCode.PARAM_SIM_ICCID:	
	            case Enum_parameterCode.PARAM_LAST_CFG_FOOTPRINT:	
	            case Enum_parameterCode.PARAM_LAST_CFG_TIMESTAMP:	
	            case Enum_parameterCode.PARAM_SERVER_CLOUD_URL:
                    // Fixed-size string parameters record the descriptor's size so the encoded
                    // string is zero-padded to it below.
                    additionalBytesCount = p.Size;
                    break;
                case Enum_parameterCode.PARAM_AUTOMATIC_ANSWER:
                case Enum_parameterCode.PARAM_ROOM_MONITOR:
                case Enum_parameterCode.PARAM_DAYLIGHT_SAVING:
                case Enum_parameterCode.PARAM_ENABLE_MELODY:
	            case Enum_parameterCode.PARAM_ANTIROBBERY_ENABLE:
                    // Booleans become 1 or 0 before scaling; info must be a boxed bool here.
                    info = (bool)info ? 1 : 0;
                    break;
                case Enum_parameterCode.PARAM_TIME_ZONE:
                    // This is an unboxing cast, so info must already be a boxed sbyte or an
                    // InvalidCastException is thrown.
                    info = (sbyte)info;
                    break;
                case Enum_parameterCode.PARAM_MANDOWN_RESTART_TIMEOUT:
                    break;
                case Enum_parameterCode.NUM_PARAMETERS:
                	break;
	            
            }

			if (p.ParamCode != parameterCode)
				throw new InchoerenceException("Wrong data stored on \"ParamDescriptionValues\"!");

			// Converts the caller's scaled value into the raw device value that the range checks
			// and byte encoding below work on.
			info = p.GetRealValueFromScaled(info);
            switch (p.ParamType)
            {
                case DeviceMemory.Enum_eParamType.eParamTypeSignedByte:
                    // The signed value is stored as its two's complement byte, so -3 becomes 0xFD.
                    dsr = new byte[] {(byte) Convert.ToSByte(info)};
                    break;
                case DeviceMemory.Enum_eParamType.eParamTypeUnsignedByte:
                    // Unboxing cast: info must be a boxed byte at this point.
                    dsr = new byte[] {(byte) info};
                    break;
                case DeviceMemory.Enum_eParamType.eParamTypeShort:
                	short valSh = Convert.ToInt16(info);
                    // IsValidAsReal checks the raw value against the descriptor; an out-of-range
                    // value throws OutOfBoundsException named after the parameter, and nothing is
                    // encoded.
                    if (p.IsValidAsReal(valSh))
                        dsr = BitConverter.GetBytes(valSh);
                    else
                        throw new OutOfBoundsException(p.ParamCode.ToString());
                    break;
                case DeviceMemory.Enum_eParamType.eParamTypeUnsignedShort:
                    ushort valUsh = Convert.ToUInt16(info);
                    if (p.IsValidAsReal(valUsh))
                        dsr = BitConverter.GetBytes(valUsh);
                    else
                        throw new OutOfBoundsException(p.ParamCode.ToString());
                    break;
                case DeviceMemory.Enum_eParamType.eParamTypeInt:
                    int valInt= Convert.ToInt32(info);
                    if (p.IsValidAsReal(valInt))
                        dsr = BitConverter.GetBytes(valInt);
                    else
                        throw new OutOfBoundsException(p.ParamCode.ToString());
                    break;
                case DeviceMemory.Enum_eParamType.eParamTypeUnsignedInt:
                	uint valUInt = Convert.ToUInt32(info);
                    if (p.IsValidAsReal(valUInt))
                        dsr = BitConverter.GetBytes(valUInt);
                    else
                        throw new OutOfBoundsException(p.ParamCode.ToString());
                    break;
                case DeviceMemory.Enum_eParamType.eParamTypeString:
                    byte[] str = T_StringAndArrayTools.StringToByteArray((string)info);
                    // With a descriptor size of 16 and a string that encodes to 3 bytes, a 16-byte
                    // array receives the 3 bytes and the other 13 stay zero; a string longer than
                    // the size throws.
                    if (str.Length <= p.Size)
                    {
                        if (additionalBytesCount > 0)
                        {
                            dsr = new byte[additionalBytesCount];
                            Array.Copy(str, dsr, str.Length);
                        }
                        else
                            dsr = str;
                    }
                    else
                        throw new OutOfBoundsException(p.ParamCode.ToString());
                    break;
                case DeviceMemory.Enum_eParamType.eParamTypeByteArray:
                    dsr = (byte[])info;
                    break;
                default:
                    throw new InchoerenceException("Parameter type error");
            }

            // Four extra bytes hold the parameter code and the value length ahead of the value.
            byte[] data = new byte[dsr.Length + 4];
            data[0] = (byte)parameterCode;//LSB
            data[1] = (byte)((int)parameterCode >> 8);//MSB
            // The value length is kept in two bytes, so only lengths up to 65535 are represented.
            data[2] = (byte)(dsr.Length);//LSB
            data[3] = (byte)(dsr.Length >> 8);//MSB
            Array.Copy(dsr, 0, data, 4, dsr.Length);
           
           return data;
        }

        /// <summary>
        /// Compares the low-byte-first length in the first two bytes with the number of bytes after
        /// them: [2, 0, x, y] passes, [3, 0, x, y] fails. The array needs at least two bytes.
        /// </summary>
        private static bool CheckRemainingLength(byte[] newData)
        {
            return (newData[0] + (newData[1] * 256)) == (newData.Length - 2);
        }

        /// <summary>
        /// Builds the data section of an outgoing frame. CODE_TypeGetParam sends only the two-byte
        /// parameter code and CODE_TypeSetParam the full encoded value; every other command,
        /// including codes not listed, sends an empty array and so produces a 5-byte frame.
        /// </summary>
        internal static byte[] CreateCommandData(Enum_commandCode code, Enum_parameterCode param, object inputData)
        {
        	byte[] data = new byte[] {};
        	switch (code)
            {
                case Enum_commandCode.CODE_TypeGetParam:
                    // BitConverter uses machine byte order; on little-endian hosts the code goes
                    // low byte first, as in the set path.
                    data = BitConverter.GetBytes((Int16)param);
                    break;
                case Enum_commandCode.CODE_TypeSetParam:
                    data = ConvertRequestObjectToDataArray(param, inputData);
                    break;
                case Enum_commandCode.CODE_TypeGetProductVersion:
                	// nothing to do
                    break;
                case Enum_commandCode.CODE_InvokeBootLoader:
                    break;
                case Enum_commandCode.CODE_ForceMemsReset:
                    break;
                case Enum_commandCode.CODE_ForceSystemReset:
                    break;
                case Enum_commandCode.CODE_ForceFactoryReset:
                    break;
                case Enum_commandCode.CODE_OpenAudio:
                    break;
                case Enum_commandCode.CODE_GetLastPosition:
                    break;
                case Enum_commandCode.CODE_GetLastUtcDate:
                    break;
                case Enum_commandCode.CODE_GetLastUtcTime:
                    break;
                case Enum_commandCode.CODE_GetBatteryVoltage:
                    break;
                case Enum_commandCode.CODE_SetDateTime:
                    break;
                case Enum_commandCode.CODE_GetEventHeader:
                    break;
                case Enum_commandCode.CODE_GetEventData:
                    break;
                case Enum_commandCode.CODE_PauseEventLog:
                    break;
                case Enum_commandCode.CODE_ResumeEventLog:
                    break;
                case Enum_commandCode.CODE_ClearAllEvents:
                    break;
                case Enum_commandCode.CODE_ForceTestCall:
                    break;
                case Enum_commandCode.CODE_GetGpsLevel:
                    break;
                case Enum_commandCode.CODE_GetGsmLevel:
                    break;
                case Enum_commandCode.CODE_GetGsmImei:
                    break;
                case Enum_commandCode.CODE_GetBatteryLevel:
                    break;
                case Enum_commandCode.CODE_CloseAudio:
                    break;
                case Enum_commandCode.CODE_TypeGetProductDate:
                    break;
                case Enum_commandCode.CODE_GetLastSpeed:
                    break;
                case Enum_commandCode.CODE_GetLastDirection:
                    break;
                case Enum_commandCode.CODE_BootFromOtherBank:
                    break;
                case Enum_commandCode.CODE_LockWithCurrentSim:
                    break;
                case Enum_commandCode.CODE_GetGSMModuleInfo:
                    break;
                case Enum_commandCode.CODE_StartUnsolicitedMessages:
                    break;
            }

        	return data;
		}

       	/// <summary>
       	/// Sums the first length bytes modulo 256 and returns the two's complement negation
       	/// (invert, then add one), so the covered bytes plus the checksum add up to zero modulo
       	/// 256. For A5 01 00 00 the sum is A6, inverted 59, plus one 5A; A6 + 5A = 0x100.
       	/// </summary>
       	private static byte CalcChecksum(byte[] buffer, int length)
        {
            int i;
            byte checksum = 0;

            for (i = 0; i < length; i++)
            {
                // Byte addition wraps around at 256 in C#'s default unchecked context.
                checksum += buffer[i];
            }
            checksum ^= 0xFF;
            checksum++;

            return checksum;
        }

        /// <summary>
        /// Covers the header and data but not the checksum byte itself.
        /// </summary>
        private static bool VerifyChecksum(byte[] buffer, int dataLength, byte checksum)
        {
            return (checksum == CalcChecksum(buffer, FRAME_HEADER_SIZE + dataLength));
        }

        /// <summary>
        /// The length is stored low byte first, and only its low 16 bits are kept.
        /// </summary>
        private static void MakeHeader(byte[] frame, byte code, int DataLen)
        {
            frame[FRAME_POSITION_STX] = STX;
            frame[FRAME_POSITION_CODE] = code;
            frame[FRAME_POSITION_LENGTH] = (byte)(DataLen & 0xFF);
            frame[FRAME_POSITION_LENGTH + 1] = (byte)((DataLen >> 8) & 0xFF);
        }

        /// <summary>
        /// Reads the data length back from the header, so the header must already be written.
        /// </summary>
        private static byte CalcFrameChecksum(byte[] frame)
        {
            return (CalcChecksum(frame, FRAME_HEADER_SIZE + GetDataLenght(frame)));
        }

        /// <summary>
        /// Allocates header, data and one checksum byte. Command 0x01 with no data gives A5 01 00
        /// 00 5A.
        /// </summary>
        internal static byte[] CreateFrame(byte code, byte[] data)
        {

            byte[] frame = new byte[FRAME_HEADER_SIZE + data.Length + 1];
            // The header must be written first, because the checksum's position and coverage are
            // read back from its length field.
            MakeHeader(frame, code, data.Length);
            if (data.Length > 0)
            {
                Array.Copy(data, 0, frame, FRAME_POSITION_DATA, data.Length);
            }

            // Calc checksum
            frame[FRAME_POSITION_DATA + GetDataLenght(frame)] = CalcFrameChecksum(frame);

            return frame;
        }

        /// <summary>
        /// Uses the header's length field, so the frame must hold 5 + length bytes; ConvertFrame
        /// checks this before calling.
        /// </summary>
        private static bool VerifyFrameChecksum(byte[] frame)
        {
            int dataLength = GetDataLenght(frame);

            return (VerifyChecksum(frame, dataLength, GetChecksum(frame, dataLength)));
        }

        /// <summary>
        /// Copies the data section without its first byte, which is length - 1 bytes starting at
        /// index 5. A frame whose data length is 0 gives a negative array size and throws.
        /// </summary>
        internal static byte[] GetDataArray(byte[] frame)
        {
            byte[] data = new byte[GetDataLenght(frame) - 1];
            Array.Copy(frame, FRAME_POSITION_DATA + 1, data, 0, data.Length);
            return data;
        }

        /// <summary>
        /// Length bytes 0x10 and 0x01 give 16 + 256 * 1 = 272.
        /// </summary>
        private static int GetDataLenght(byte[] frame)
        {
            return (frame[FRAME_POSITION_LENGTH] + (256 * frame[FRAME_POSITION_LENGTH + 1]));
        }

        /// <summary>
        /// The checksum is the byte right after the data, at index 4 + dataLength.
        /// </summary>
        private static byte GetChecksum(byte[] frame, int dataLength)
        {
            return frame[FRAME_HEADER_SIZE + dataLength];
        }

    }
}
