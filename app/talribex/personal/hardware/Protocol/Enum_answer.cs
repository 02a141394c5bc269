namespace talribex.personal.hardware.Protocol
{
    /// <summary>
    /// Result code of an answer: the first data byte of every frame the device sends.
    /// </summary>
    public enum Enum_answer : byte
    {
        ANSWER_OperationSuccesfully = 0,
        ANSWER_UnsupportedRequest = 1,
        ANSWER_UpdateParamFail = 2,
        ANSWER_InvalidParamSize = 3,
        ANSWER_InvalidRequest = 4,
        ANSWER_InvalidParamRequest = 5,
        ANSWER_SystemBusy = 6,
        ANSWER_FreeOperationResult1 = 7,
        ANSWER_FreeOperationResult2 = 8,
        ANSWER_ClearFlashFail = 9,
        ANSWER_EventManagerFail = 10,
    }
}
