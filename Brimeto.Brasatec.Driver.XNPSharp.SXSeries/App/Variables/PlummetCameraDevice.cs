/*
 * Describes the plummet camera as device type 24 named Plummet_Camera, with the seven interface
 * ids and names it offers.
 */
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Brimeto.Types.DeviceAttribute()]
    internal class PlummetCameraDevice : DeviceDefinition
    {
        /// <summary>
        /// Each instance builds its own array, and Interfaces returns that same array rather than a
        /// copy, so edits made through it stay with this instance.
        /// </summary>
        protected InterfaceDefinition[] InterfaceDefinitions = new InterfaceDefinition[] {new InterfaceDefinition(27, "CameraS"), new InterfaceDefinition(2, "DeviceCommon"), new InterfaceDefinition(1, "XnpInternal"), new InterfaceDefinition(16, "FileTransfer"), new InterfaceDefinition(25, "Variables"), new InterfaceDefinition(32, "CommonDiagnostics"), new InterfaceDefinition(51, "CameraDeveloper")};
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
                return 24;
            }
        }
        public override string DeviceName
        {
            get
            {
                return "Plummet_Camera";
            }
        }
    }
}
