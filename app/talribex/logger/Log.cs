using System;
using System.IO;
using System.Reflection;

namespace talribex.logger
{
    /// <summary>
    /// The program's log: each line goes to the console and, when asked, to a dated file in the
    /// configured folder, if its level is at or below the configured one. Until
    /// <see cref="StartLog"/> runs, nothing is written.
    /// </summary>
    public static class Log
    {
        private static readonly object syncObject = new object();
        private static LogConfiguration configuration = new LogConfiguration { LogLevel = Enum_logLevel.Off };

        /// <summary>
        /// The file lines are appended to, or null when the log goes to the console only.
        /// </summary>
        public static string LogFile { get; private set; }

        public static void StartLog(LogConfiguration logConfiguration)
        {
            lock (syncObject)
            {
                configuration = logConfiguration ?? new LogConfiguration();
                LogFile = null;
                if (configuration.LogToFile && !string.IsNullOrEmpty(configuration.LogFilePath))
                {
                    try
                    {
                        Directory.CreateDirectory(configuration.LogFilePath);
                        LogFile = Path.Combine(configuration.LogFilePath, $"log_{DateTime.Now:yyyyMMdd}.txt");
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine($"Log folder not available: {ex.Message}");
                    }
                }
            }
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            Info($"{assembly.GetName().Name} {assembly.GetName().Version} (c) {configuration.CopyRightYear} started at {DateTime.Now}");
        }

        public static void Error(string message) { Write(Enum_logLevel.Error, message); }
        public static void Warning(string message) { Write(Enum_logLevel.Warning, message); }
        public static void Info(string message) { Write(Enum_logLevel.Normal, message); }
        public static void Debug(string message) { Write(Enum_logLevel.Debug, message); }

        /// <summary>Writes the line only when the condition holds.</summary>
        public static void Error(bool condition, string message) { if (condition) Error(message); }
        public static void Warning(bool condition, string message) { if (condition) Warning(message); }
        public static void Info(bool condition, string message) { if (condition) Info(message); }
        public static void Debug(bool condition, string message) { if (condition) Debug(message); }

        private static void Write(Enum_logLevel level, string message)
        {
            lock (syncObject)
            {
                if (level > configuration.LogLevel) return;
                var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level.ToString().ToUpperInvariant()}] {message}";
                if (configuration.ShowConsole) Console.WriteLine(line);
                if (LogFile == null) return;
                try
                {
                    File.AppendAllText(LogFile, line + Environment.NewLine);
                }
                catch (IOException)
                {
                    // A log line that cannot be written must not stop the program.
                }
            }
        }
    }
}
