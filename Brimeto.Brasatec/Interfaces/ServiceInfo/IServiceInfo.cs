namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    /// <summary>
    /// A service information of the sensor.
    /// </summary>
    public interface IServiceInfo
    {
        /// <summary>
        /// Gets the information type.
        /// </summary>
        ServiceInfoType ServiceInfoType { get; }
    }
}
