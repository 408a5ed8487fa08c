using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that switches the tracking of GLONASS.
    /// </summary>
    public class SatelliteMaskParameterTrackGlonass : ISatelliteMaskParameterTrackGlonass
    {
        /// <summary>
        /// Gets the type of the parameter.
        /// </summary>
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackGlonass; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether GLONASS satellites are tracked.
        /// </summary>
        public virtual bool TrackGlonass { get; set; }
    }
}
