using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that switches the tracking of QZSS.
    /// </summary>
    public class SatelliteMaskParameterTrackQZSS : ISatelliteMaskParameterTrackQZSS
    {
        /// <summary>
        /// Gets the type of the parameter.
        /// </summary>
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackQzss; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether QZSS satellites are tracked.
        /// </summary>
        public virtual bool TrackQZSS { get; set; }
    }
}
