namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// A parameter of the satellite mask.
    /// </summary>
    public interface ISatelliteMaskParameter
    {
        /// <summary>
        /// Gets the type of the parameter.
        /// </summary>
        SatelliteMaskParameterType Type { get; }
    }
}
