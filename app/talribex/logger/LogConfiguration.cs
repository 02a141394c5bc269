namespace talribex.logger
{
    /// <summary>
    /// What <see cref="Log.StartLog"/> needs: the level, where the lines go and the header year.
    /// </summary>
    public class LogConfiguration
    {
        public string CopyRightYear { get; set; }
        public Enum_logLevel LogLevel { get; set; } = Enum_logLevel.Normal;
        public bool ShowConsole { get; set; }
        public bool LogToFile { get; set; }
        public string LogFilePath { get; set; }
    }
}
