using System;

namespace Melvovex
{
    /// <summary>
    /// ログ出力
    /// <para>Each entry is one line "time level| message" written to the System.Diagnostics trace
    /// listeners, so the host chooses where the log goes.</para>
    /// </summary>
    public static class Logger
    {
        public static void Trace(string message) => Write("TRACE", message);

        public static void Debug(string message) => Write("DEBUG", message);

        public static void Info(string message) => Write("INFO", message);

        public static void Warning(string message) => Write("WARN", message);

        public static void Error(Exception ex) => Error(ex, ex?.Message);

        /// <summary>
        /// The exception, when given, follows the message with its stack trace.
        /// </summary>
        public static void Error(Exception ex, string message) => Write("ERROR", ex == null ? message : message + Environment.NewLine + ex);

        private static void Write(string level, string message)
        {
            System.Diagnostics.Trace.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level}| {message}");
        }
    }
}
