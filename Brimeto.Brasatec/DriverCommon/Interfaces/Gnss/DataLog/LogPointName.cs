using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a point name which was used in previous data logging session.
    /// </summary>
    public class LogPointName : ILogPointName
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public virtual string Name { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.PointName; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogPointName"/> class.
        /// </summary>
        /// <param name="name">The point name.</param>
        public LogPointName(string name)
        {
            // A reported name, stored without enforcing the 16-character limit that applies to the
            // parameter.
            Name = name;
        }
    }
}
