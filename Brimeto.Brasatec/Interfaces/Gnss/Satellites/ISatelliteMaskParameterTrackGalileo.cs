namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that switches the tracking of Galileo.
    /// </summary>
    public interface ISatelliteMaskParameterTrackGalileo : ISatelliteMaskParameter
    {
        /// <summary>
        /// Gets or sets a value indicating whether Galileo satellites are tracked.
        /// </summary>
        bool TrackGalileo { get; set; }
    }
}
