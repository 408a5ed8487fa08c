namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    /// <summary>
    /// Whether the sensor needs a service.
    /// </summary>
    public interface IServiceRequiredInfo : IServiceInfo
    {
        /// <summary>
        /// Gets the value of the information.
        /// </summary>
        bool Value { get; }
    }
}
