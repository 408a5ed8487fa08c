namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that switches the tracking of QZSS.
    /// </summary>
    public interface ISatelliteMaskParameterTrackQZSS : ISatelliteMaskParameter
    {
        /// <summary>
        /// Gets or sets a value indicating whether QZSS satellites are tracked.
        /// </summary>
        bool TrackQZSS { get; set; }
    }
}
