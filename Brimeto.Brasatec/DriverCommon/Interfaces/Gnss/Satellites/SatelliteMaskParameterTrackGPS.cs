using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that switches the tracking of GPS.
    /// </summary>
    public class SatelliteMaskParameterTrackGPS : ISatelliteMaskParameterTrackGPS
    {
        /// <summary>
        /// Gets the type of the parameter.
        /// </summary>
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackGps; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether GPS satellites are tracked.
        /// </summary>
        public virtual bool TrackGPS { get; set; }
    }
}
