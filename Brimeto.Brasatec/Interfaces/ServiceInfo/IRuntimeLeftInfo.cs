using System;

namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    /// <summary>
    /// The runtime left until the next service.
    /// </summary>
    public interface IRuntimeLeftInfo : IServiceInfo
    {
        /// <summary>
        /// Gets the value of the information.
        /// </summary>
        TimeSpan Value { get; }
    }
}
