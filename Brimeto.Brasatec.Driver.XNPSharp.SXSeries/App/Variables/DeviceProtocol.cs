/*
 * Lists the device definitions this protocol knows, building them once in a static array that both
 * the static property and the instance property hand out.
 */
using Brimeto.Types.Devices;

namespace App.Variables
{
    internal class DeviceProtocol : IProtocolDefinition
    {
        /// <summary>
        /// Thirteen definitions are created once per type load, and every caller gets this one
        /// array, so changing an element changes it for all callers.
        /// </summary>
        private static DeviceDefinition[] definitions = new DeviceDefinition[] {new CcbCameraDevice(), new CoordTransformDevice(), new DeflectionDevice(), new DeflectionLoaderDevice(), new DiagnosticManagerDevice(), new EdmDevice(), new ImDebugDevice(), new InstrumentManagerDevice(), new PcsDevice(), new PlummetCameraDevice(), new TiltDevice(), new TrackerDevice(), new TrackerLoaderDevice()};
        public static DeviceDefinition[] DeviceDefinitions
        {
            get
            {
                return definitions;
            }
        }
        public virtual DeviceDefinition[] ProtocolDevices
        {
            get
            {
                return definitions;
            }
        }
    }
}
