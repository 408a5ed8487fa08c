/*
 * Describes the tilt device as device type 17 named Tilt, offering three interfaces: DeviceCommon,
 * XnpInternal and Tilt.
 */
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Brimeto.Types.DeviceAttribute()]
    internal class TiltDevice : DeviceDefinition
    {
        /// <summary>
        /// Built once per instance, and Interfaces hands out this same array rather than a copy.
        /// </summary>
        protected InterfaceDefinition[] InterfaceDefinitions = new InterfaceDefinition[] {new InterfaceDefinition(2, "DeviceCommon"), new InterfaceDefinition(1, "XnpInternal"), new InterfaceDefinition(4, "Tilt")};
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
                return 17;
            }
        }
        public override string DeviceName
        {
            get
            {
                return "Tilt";
            }
        }
    }
}
