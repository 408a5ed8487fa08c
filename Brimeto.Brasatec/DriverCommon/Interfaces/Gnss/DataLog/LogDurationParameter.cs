using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a log duration parameter (time to log).
    /// </summary>
    public class LogDurationParameter : ILogDurationParameter
    {
        /// <summary>
        /// Gets the type of the log parameter.
        /// </summary>
        /// <value>The type of the log parameter.</value>
        public LogParameterType LogParameterType { get { return LogParameterType.LogDuration; } }

        /// <summary>
        /// Gets or sets the duration in seconds to log (time to log).
        /// </summary>
        /// <value>The duration in seconds to log.</value>
        public virtual uint Duration { get; set; }
    }
}
