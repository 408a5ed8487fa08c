using Brimeto.Brasatec.Interfaces.ServiceInfo;

namespace Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    /// The service information telling whether the laser needs service.
    /// </summary>
    public interface ILaserNeedsServiceInfo : IServiceInfo
    {
        /// <summary>
        /// Gets whether the laser needs service.
        /// </summary>
        bool Value { get; }
    }
}
