namespace talribex.personal.hardware.Protocol
{
    /// <summary>
    /// What Protocol.ConvertFrame made of the bytes received so far.
    /// </summary>
    public enum Enum_decodeResult
    {
        /// <summary>The frame is not complete yet.</summary>
        WAIT,
        /// <summary>The frame is complete but its checksum is wrong.</summary>
        CHKSUM_ERROR,
        /// <summary>A whole, valid answer.</summary>
        FOUND,
    }
}
