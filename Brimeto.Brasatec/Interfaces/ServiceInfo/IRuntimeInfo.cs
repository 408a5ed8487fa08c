using System;

namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    /// <summary>
    /// The runtime of the sensor.
    /// </summary>
    public interface IRuntimeInfo : IServiceInfo
    {
        /// <summary>
        /// Gets the value of the information.
        /// </summary>
        TimeSpan Value { get; }
    }
}
