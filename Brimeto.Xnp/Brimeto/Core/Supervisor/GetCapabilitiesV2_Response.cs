using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// This method retrieves the list of active capabilities from a system (instrument, controller, etc).
    /// It doesn't take any parameters, and return the status of active capabilities.
    /// DetectedCapabilities or DetectedCapabilitiesV2 shows what capabilities are already detected by the instrument.
    /// And ActiveCapabilities or ActiveCapabilitiesV2 shows what capabilities are actually running right now.
    /// </summary>
    [Response()]
    internal class GetCapabilitiesV2_Response : DeviceResponse<GetCapabilitiesV2_Response>
    {
        /// <summary>
        /// These use the V2 element types, so the bytes are not interchangeable with the obsolete
        /// function 15 response even though the layout order is the same.
        /// </summary>
        private TArray<CapabilityListV2> _DetectedCapability;
        private TArray<CapabilityV2> _ActualCapability;

        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public const byte Id = 30;

        /// <summary>
        /// Base Constructor/Initializer. Creates new instances of internal variables.
        /// </summary>
        public  GetCapabilitiesV2_Response()
        {
            // Empty arrays keep serialization of a default instance from hitting a null field.
            _DetectedCapability = new TArray<CapabilityListV2>();
            _ActualCapability = new TArray<CapabilityV2>();
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="detectedCapabilities"></param>
        /// <param name="actualCapabilities"></param>
        public GetCapabilitiesV2_Response(TArray<CapabilityListV2> detectedCapabilities, TArray<CapabilityV2> actualCapabilities)
        {
            // The caller's arrays are kept by reference, not copied.
            _DetectedCapability = detectedCapabilities;
            _ActualCapability = actualCapabilities;
        }

        /// <summary>
        /// Property giving access to the DetectedCapabilities array ( C# Array ) 
        /// </summary>
        public CapabilityListV2[] DetectedCapabilities
        {
            // The properties convert between the TArray wrapper and a plain C# array on each get
            // and set.
            get { return (CapabilityListV2[])this._DetectedCapability; }
            set { this._DetectedCapability = (TArray<CapabilityListV2>)value; }
        }

        /// <summary>
        /// Property giving access to the ActualCapabilities array ( C# Array ) 
        /// </summary>
        public CapabilityV2[] ActualCapabilities
        {
            get { return (CapabilityV2[])this._ActualCapability; }
            set { this._ActualCapability = (TArray<CapabilityV2>)value; }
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
        public override string Func_Name { get { return "GetCapabilitiesV2"; } }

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
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }


        /// <summary>
        /// This function writes the content of the current object to the specified <see cref="BinaryWriter"/>
        /// </summary>
        /// <param name="writer"></param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Detected capabilities come first, then actual ones; ParseBinaryStream relies on
                // this order.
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

                // Reads must follow the same order as the writes, detected first and then actual.
                Globals.UnPack<TArray<CapabilityListV2>>(reader, out _DetectedCapability);
                Globals.UnPack<TArray<CapabilityV2>>(reader, out _ActualCapability);
                // Complete is reached only if both reads succeed; otherwise Parsed becomes Failed
                // and the exception is rethrown.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Failed; throw; }
        }
    }



}
