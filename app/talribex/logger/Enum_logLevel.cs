namespace talribex.logger
{
    /// <summary>
    /// How much is written: a line is written when its level is at or below the chosen one.
    /// The numbers are those of the /loglevel=0..4 switch.
    /// </summary>
    public enum Enum_logLevel
    {
        Off = 0,
        Error = 1,
        Warning = 2,
        Normal = 3,
        Debug = 4
    }
}
