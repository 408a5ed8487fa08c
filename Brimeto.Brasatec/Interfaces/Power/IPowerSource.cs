namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// A source of power of the sensor.
    /// </summary>
    public interface IPowerSource
    {
        /// <summary>
        /// Gets the name of the power source.
        /// </summary>
        string Name { get; }
    }
}
