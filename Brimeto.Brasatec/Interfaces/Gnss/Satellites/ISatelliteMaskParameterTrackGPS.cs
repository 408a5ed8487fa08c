namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that switches the tracking of GPS.
    /// </summary>
    public interface ISatelliteMaskParameterTrackGPS : ISatelliteMaskParameter
    {
        /// <summary>
        /// Gets or sets a value indicating whether GPS satellites are tracked.
        /// </summary>
        bool TrackGPS { get; set; }
    }
}
