using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents an antenna offset that was used in the actual log session.
    /// </summary>
    public class LogAntennaHeight : ILogAntennaHeight
    {
        /// <summary>
        /// Gets the height configuration.
        /// </summary>
        /// <value>The height configuration.</value>
        public virtual AntennaHeightConfiguration HeightConfiguration { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.AntennaHeight; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogAntennaHeight"/> class.
        /// </summary>
        /// <param name="heightConfiguration">Configuration of the height.</param>
        public LogAntennaHeight(AntennaHeightConfiguration heightConfiguration)
        {
            // Stored as given and never changed afterwards; this reports the offset used in the
            // session, not a new setting.
            HeightConfiguration = heightConfiguration;
        }
    }
}
