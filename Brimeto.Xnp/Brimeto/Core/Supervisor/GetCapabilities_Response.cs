using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// [Obsolete] - Please use SupervisorFunction.GetCapabilitiesV2.
    /// This method retrieves the list of active capabilities from a system (instrument, controller, etc).
    /// It doesn't take any parameters, and return the status of active capabilities.
    /// DetectedCapabilities or DetectedCapabilitiesV2 shows what capabilities are already detected by the instrument.
    /// And ActiveCapabilities or ActiveCapabilitiesV2 shows what capabilities are actually running right now.
    /// </summary>
    [Obsolete]
    [Response()]
    internal class GetCapabilities_Response : DeviceResponse<GetCapabilities_Response>
    {
        /// <summary>
        /// The detected list is always written and read before the actual list, so swapping these
        /// fields changes the wire layout.
        /// </summary>
        private TArray<CapabilityList> _DetectedCapability;
        private TArray<Capability> _ActualCapability;

        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public const byte Id = 15;

        /// <summary>
        /// Base Constructor/Initializer. Creates new instances of internal variables.
        /// </summary>
        public  GetCapabilities_Response()
        {
            // Fresh empty arrays let ToBinaryStream run on a default instance without a null
            // reference.
            _DetectedCapability = new TArray<CapabilityList>();
            _ActualCapability = new TArray<Capability>();
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="detectedCapabilities"></param>
        /// <param name="actualCapabilities"></param>
        public GetCapabilities_Response(TArray<CapabilityList> detectedCapabilities, TArray<Capability> actualCapabilities)
        {
            // The arrays are stored as given, not copied, so later changes by the caller show
            // through this response.
            _DetectedCapability = detectedCapabilities;
            _ActualCapability = actualCapabilities;
        }

        /// <summary>
        /// Property giving access to the DetectedCapabilities array ( C# Array ) 
        /// </summary>
        public CapabilityList[] DetectedCapabilities
        {
            // The getter and setter convert between TArray and a plain C# array in each direction.
            get { return (CapabilityList[])this._DetectedCapability; }
            set { this._DetectedCapability = (TArray<CapabilityList>)value; }
        }

        /// <summary>
        /// Property giving access to the ActualCapabilities array ( C# Array ) 
        /// </summary>
        public Capability[] ActualCapabilities
        {
            get { return (Capability[])this._ActualCapability; }
            set { this._ActualCapability = (TArray<Capability>)value; }
        }

        /// <summary>
        /// Utility property indicating if this function is internal or exposed
        /// by the device.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// The function name, serving as a device independent identification string
        /// for this function.
        /// </summary>
        public override string Func_Name { get { return "GetCapabilities"; } }

        /// <summary>
        /// The function's interface ID. If ID not set, then the func_id
        /// will be used as the interface ID.
        /// </summary>
        public override byte Func_InterfaceId { get { return 255; } }

        /// <summary>
        /// All available commands have a 'Default Time Out' value that indicates
        /// the time in seconds to wait for a response before reporting a time out
        /// exception to the calling application.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)2; } }


        /// <summary>
        /// This function writes the content of the current object to the specified <see cref="BinaryWriter"/>
        /// </summary>
        /// <param name="writer"></param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The catch only rethrows, so a failure part way through can leave the writer holding
            // the detected list alone.
            try
            {
                this._DetectedCapability.ToBinaryStream(writer);
                this._ActualCapability.ToBinaryStream(writer);
            }
            catch (Exception ex)
            { throw; }
        }


        /// <summary>
        /// Internal function that parses a binary stream and assigns its values to
        /// the current object.
        /// </summary>
        /// <param name="reader"></param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

                // Each UnPack reads from where the previous one stopped, so the order must match
                // ToBinaryStream exactly.
                Globals.UnPack<TArray<CapabilityList>>(reader, out _DetectedCapability);
                Globals.UnPack<TArray<Capability>>(reader, out _ActualCapability);
                // Complete is set only after both arrays are read; any exception marks the object
                // Failed and then propagates.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Failed; throw; }
        }
    }



}
