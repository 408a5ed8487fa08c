using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents logging time.
    /// </summary>
    public class LogTime : ILogTime
    {
        /// <summary>
        /// Gets the time in seconds.
        /// </summary>
        /// <value>The time in seconds.</value>
        public uint Time { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.LoggingTime; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogTime"/> class.
        /// </summary>
        /// <param name="time">The interval in seconds.</param>
        public LogTime(uint time)
        {
            // Whole seconds only, as a uint, so sub-second durations cannot be represented.
            Time = time;
        }
    }
}
