using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents an elevation mask which was used in a previous logging session.
    /// </summary>
    public class LogElevationMask : ILogElevationMask
    {
        /// <summary>
        /// Gets the elevation mask in degrees.
        /// </summary>
        /// <value>The elevation mask in degrees.</value>
        public double ElevationMask { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.ElevationMask; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogElevationMask"/> class.
        /// </summary>
        /// <param name="elevationMask">The elevation mask in degrees.</param>
        public LogElevationMask(double elevationMask)
        {
            // Stored in degrees with no range check; any double, including NaN, is accepted.
            ElevationMask = elevationMask;
        }
    }
}
