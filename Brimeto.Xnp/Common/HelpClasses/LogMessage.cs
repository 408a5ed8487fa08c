/*
 * Pairs a message string with a LogFormat; the single-argument constructor uses LogFormat.None,
 * and both properties can be set after construction.
 */
namespace Brimeto.Xnp.Common.HelpClasses
{
    internal class LogMessage
    {
        private string _message;
        public string Message { get { return _message; } set { _message = value; } }

        private LogFormat _mLogFormat;
        public LogFormat LogFormat { get { return _mLogFormat; } set { _mLogFormat = value; } }

        public LogMessage(string message) : this(message, LogFormat.None) { }

        public LogMessage(string message, LogFormat logFormat)
        {
            Message = message;
            LogFormat = logFormat;
        }
    }
}
