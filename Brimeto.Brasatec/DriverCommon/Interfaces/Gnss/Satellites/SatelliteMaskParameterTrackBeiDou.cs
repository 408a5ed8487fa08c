using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that switches the tracking of BeiDou.
    /// </summary>
    public class SatelliteMaskParameterTrackBeiDou : ISatelliteMaskParameterTrackBeiDou
    {
        /// <summary>
        /// Gets the type of the parameter.
        /// </summary>
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackBeiDou; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether BeiDou satellites are tracked.
        /// </summary>
        public virtual bool TrackBeiDou { get; set; }
    }
}
