using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that switches the tracking of Galileo.
    /// </summary>
    public class SatelliteMaskParameterTrackGalileo : ISatelliteMaskParameterTrackGalileo
    {
        /// <summary>
        /// Gets the type of the parameter.
        /// </summary>
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackGalileo; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Galileo satellites are tracked.
        /// </summary>
        public virtual bool TrackGalileo { get; set; }
    }
}
