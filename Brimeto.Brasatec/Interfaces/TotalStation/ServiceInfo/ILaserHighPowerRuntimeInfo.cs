using System;
using Brimeto.Brasatec.Interfaces.ServiceInfo;

namespace Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    /// The service information holding the runtime of the laser at high power.
    /// </summary>
    public interface ILaserHighPowerRuntimeInfo : IServiceInfo
    {
        /// <summary>
        /// Gets the runtime of the laser at high power.
        /// </summary>
        TimeSpan Value { get; }
    }
}
