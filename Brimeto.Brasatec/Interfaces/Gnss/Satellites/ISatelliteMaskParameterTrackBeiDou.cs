namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that switches the tracking of BeiDou.
    /// </summary>
    public interface ISatelliteMaskParameterTrackBeiDou : ISatelliteMaskParameter
    {
        /// <summary>
        /// Gets or sets a value indicating whether BeiDou satellites are tracked.
        /// </summary>
        bool TrackBeiDou { get; set; }
    }
}
