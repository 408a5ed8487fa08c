using Brimeto.Brasatec.Interfaces.Gnss.Antenna;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a log that holds an <see cref="Antenna"/> information.
    /// </summary>
    /// <seealso cref="ILogAntenna"/>
    /// <seealso cref="Antenna"/>
    public class LogAntenna : ILogAntenna
    {
        /// <summary>
        /// Gets the <see cref="Antenna"/> used at the survey.
        /// </summary>
        /// <value>The antenna.</value>
        public virtual IAntenna Antenna { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.Antenna; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogAntenna"/> class.
        /// </summary>
        /// <param name="antenna">The antenna used at the survey.</param>
        public LogAntenna(IAntenna antenna)
        {
            // Stored as given, with no null check; the setter is private, so the antenna stays
            // fixed for the life of this object.
            Antenna = antenna;
        }
    }
}
