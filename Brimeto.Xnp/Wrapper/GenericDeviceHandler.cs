using System.Linq;
using Brimeto.Types.Devices;
using Brimeto.Types.DevicesCommon;
using Brimeto.Core.Messaging;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Handles all device events received from XNP
    /// </summary>
    internal class GenericDeviceHandler : DeviceHandlerBase
    {
        /// <summary>
        /// All behaviour comes from DeviceHandlerBase; this type adds none of its own.
        /// </summary>
        public GenericDeviceHandler()
        {
         
        }
    }
}
