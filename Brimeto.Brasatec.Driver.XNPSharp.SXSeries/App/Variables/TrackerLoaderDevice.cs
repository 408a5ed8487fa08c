/*
 * Describes the tracker loader as device type 22 named TrackerLoader, offering only XnpInternal
 * and GenericFirmwareUpdate.
 */
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Brimeto.Types.DeviceAttribute()]
    internal class TrackerLoaderDevice : DeviceDefinition
    {
        /// <summary>
        /// Uses the same interface id 35 and name as TrackerDevice, which lists
        /// GenericFirmwareUpdate among its nine.
        /// </summary>
        protected InterfaceDefinition[] InterfaceDefinitions = new InterfaceDefinition[] {new InterfaceDefinition(1, "XnpInternal"), new InterfaceDefinition(35, "GenericFirmwareUpdate")};
        public override InterfaceDefinition[] Interfaces
        {
            get
            {
                return InterfaceDefinitions;
            }
        }
        public override int DeviceType
        {
            get
            {
                return 22;
            }
        }
        public override string DeviceName
        {
            get
            {
                return "TrackerLoader";
            }
        }
    }
}
