namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that switches the tracking of GLONASS.
    /// </summary>
    public interface ISatelliteMaskParameterTrackGlonass : ISatelliteMaskParameter
    {
        /// <summary>
        /// Gets or sets a value indicating whether GLONASS satellites are tracked.
        /// </summary>
        bool TrackGlonass { get; set; }
    }
}
