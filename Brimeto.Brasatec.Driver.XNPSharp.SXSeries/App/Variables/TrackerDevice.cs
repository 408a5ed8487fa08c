/*
 * Describes the tracker as device type 21 named Tracker, with nine interfaces that include
 * tracking, diagnostics, tests and firmware update.
 */
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Brimeto.Types.DeviceAttribute()]
    internal class TrackerDevice : DeviceDefinition
    {
        /// <summary>
        /// The entries are kept in the order given, not sorted by id. Interfaces returns this array
        /// itself, so any code that edits it changes this instance's interface list.
        /// </summary>
        protected InterfaceDefinition[] InterfaceDefinitions = new InterfaceDefinition[] {new InterfaceDefinition(5, "Tracker"), new InterfaceDefinition(1, "XnpInternal"), new InterfaceDefinition(2, "DeviceCommon"), new InterfaceDefinition(25, "Variables"), new InterfaceDefinition(34, "TrackerTest"), new InterfaceDefinition(35, "GenericFirmwareUpdate"), new InterfaceDefinition(32, "CommonDiagnostics"), new InterfaceDefinition(40, "CtcPcaTest"), new InterfaceDefinition(42, "GenericDevice")};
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
                return 21;
            }
        }
        public override string DeviceName
        {
            get
            {
                return "Tracker";
            }
        }
    }
}
