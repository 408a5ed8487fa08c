using System;

namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    /// <summary>
    /// The date of the next service.
    /// </summary>
    public interface INextServiceDateInfo : IServiceInfo
    {
        /// <summary>
        /// Gets the value of the information.
        /// </summary>
        DateTime Value { get; }
    }
}
