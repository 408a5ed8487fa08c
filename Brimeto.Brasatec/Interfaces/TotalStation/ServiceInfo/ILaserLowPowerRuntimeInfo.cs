using System;
using Brimeto.Brasatec.Interfaces.ServiceInfo;

namespace Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    /// The service information holding the runtime of the laser at low power.
    /// </summary>
    public interface ILaserLowPowerRuntimeInfo : IServiceInfo
    {
        /// <summary>
        /// Gets the runtime of the laser at low power.
        /// </summary>
        TimeSpan Value { get; }
    }
}
