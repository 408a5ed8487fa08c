using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents an epoch interval.
    /// </summary>
    public class LogInterval : ILogInterval
    {
        /// <summary>
        /// Gets the epoch interval in seconds.
        /// </summary>
        /// <value>The interval.</value>
        public double Interval { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.EpochInterval; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogInterval"/> class.
        /// </summary>
        /// <param name="interval">The interval in seconds.</param>
        public LogInterval(double interval)
        {
            // The interval is in seconds and may be fractional, for example 0.1 for 10 Hz; no
            // check is made on it.
            Interval = interval;
        }
    }
}
