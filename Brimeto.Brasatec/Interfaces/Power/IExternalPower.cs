namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// An external power supply.
    /// </summary>
    public interface IExternalPower : IPowerSource
    {
        /// <summary>
        /// Gets the state of the external power.
        /// </summary>
        ExternalPowerState State { get; }
    }
}
