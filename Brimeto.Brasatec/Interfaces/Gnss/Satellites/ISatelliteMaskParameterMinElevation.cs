namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that sets the minimum elevation of the satellites used.
    /// </summary>
    public interface ISatelliteMaskParameterMinElevation : ISatelliteMaskParameter
    {
        /// <summary>
        /// Gets or sets the minimum elevation, within the range given to the constructor.
        /// </summary>
        double MinElevation { get; set; }
    }
}
