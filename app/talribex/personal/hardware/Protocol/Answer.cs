namespace talribex.personal.hardware.Protocol
{
    /// <summary>
    /// An answer of the device. In its frame, byte 1 is the command it answers, the first data
    /// byte is the result code and the data after it belong to the command; these are decoded
    /// into DataObj when the result is a success.
    /// </summary>
    public class Answer
    {
        internal Answer(byte[] frame)
        {
            Code = (Enum_commandCode)frame[Protocol.FRAME_POSITION_CODE];
            ResType = (Enum_answer)frame[Protocol.FRAME_POSITION_DATA];
            DataArrayClean = Protocol.GetDataArray(frame);
            if (ResType == Enum_answer.ANSWER_OperationSuccesfully)
            {
                // The decoder may reorder the bytes it gets, so it works on a copy.
                DataObj = Protocol.ConvertDataArrayToAnswerObject(Code, (byte[])DataArrayClean.Clone(), out Enum_parameterCode parameterCode);
                ParameterCode = parameterCode;
            }
        }

        /// <summary>
        /// An answer made without asking the device, for a parameter its firmware does not have.
        /// </summary>
        internal Answer(Enum_parameterCode parameterCode, bool notSupported, HelpyOopsVersion version, bool success)
        {
            Code = Enum_commandCode.CODE_TypeGetParam;
            ParameterCode = parameterCode;
            NotSupported = notSupported;
            Version = version;
            ResType = success ? Enum_answer.ANSWER_OperationSuccesfully : Enum_answer.ANSWER_UnsupportedRequest;
            DataArrayClean = new byte[0];
        }

        /// <summary>The command answered.</summary>
        public Enum_commandCode Code { get; private set; }

        /// <summary>The result of the command.</summary>
        public Enum_answer ResType { get; private set; }

        /// <summary>The parameter read, for a GetParam answer.</summary>
        public Enum_parameterCode ParameterCode { get; private set; }

        /// <summary>The decoded data: a parameter value, a string, a number or a date.</summary>
        public object DataObj { get; private set; }

        /// <summary>The data of the command, without the result code.</summary>
        public byte[] DataArrayClean { get; private set; }

        /// <summary>True when the parameter is not in the firmware of the device.</summary>
        public bool NotSupported { get; private set; }

        /// <summary>The firmware variant the answer was made for.</summary>
        public HelpyOopsVersion Version { get; private set; }
    }
}
