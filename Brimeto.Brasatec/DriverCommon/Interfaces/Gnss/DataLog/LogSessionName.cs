using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a log session name.
    /// </summary>
    public class LogSessionName : ILogSessionName
    {
        /// <summary>
        /// Gets the point name.
        /// </summary>
        /// <value>The name.</value>
        public virtual string Name { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.SessionName; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogSessionName"/> class.
        /// </summary>
        /// <param name="name">Session name.</param>
        public LogSessionName(string name)
        {
            // Stored unchanged; null and empty names are accepted.
            Name = name;
        }
    }
}
