using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    /// <summary>
    /// This function is used to query the current state of the Wireless device.
    /// </summary>
    [Request]
    internal class GetInterfaceState_Request : DeviceRequest<GetInterfaceState_Request>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetInterfaceState_Request() { }

        /// <summary>
        /// Shared with GetInterfaceState_Response; this request carries no payload.
        /// </summary>
        public const byte Id = 0x09;


        /// <summary>
        /// Determines if this is an internal function call or if it falls into an alphabetically sorted group of calls
        /// All internal functions must be contiguous and start at 0.  Function numbering must compleately
        /// match the DLL revision.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>
        /// Defines the unique numerical ID associated with this function
        /// </summary>
        public override Byte Func_Id { get { return Id; } }
        /// <summary>
        /// Defines the name of the function
        /// </summary>
        public override String Func_Name { get { return "GetInterfaceState"; } }
        /// <summary>
        /// Defines the unique interface ID assigned to the interface associated with this function
        /// </summary>
        public override Byte Func_InterfaceId { get { return 253; } }
        /// <summary>
        /// Contains the default timeout for this function.  Overridden by the FunctionInterface 
        /// Parameters TimeOut property
        /// </summary>
        public override TU16 DefaultTimeOut { get { return 2; } }

        /// <summary>
        /// Serialize function object to a binary stream
        /// </summary>
        /// <param name="writer">A ready to write binary writer</param>
        /// <exception cref="System.Exception">General Failure Occurred</exception>
        /// <exception cref="Brimeto.Types.CalrivoSerializationException">Failed to Marshal a Serializable object properly</exception>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parses the contained binary stream only and creates an instance of this object with the contents of the serialized binary
        /// </summary>
        /// <param name="reader">A ready to read binary reader</param>
        /// <param name="count">The count of bytes to be read from the stream</param>
        /// <exception cref="System.Exception">General Failure Occurred</exception>
        /// <exception cref="Brimeto.Types.CalrivoSerializationException">Failed to Marshal a Serializable object properly</exception>
        /// <exception cref="Brimeto.Types.CalrivoSerializationSignatureException">An incorrect serialization signature ID was provided</exception>
        /// <exception cref="Brimeto.Types.CalrivoSerializationVersionException">A serialization version was encountered which could not be parsed</exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // The body is empty, so parsing only marks the request complete.
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// This function is used to query the current state of the Wireless device.
    /// </summary>
    [Response]
    internal class GetInterfaceState_Response : DeviceResponse<GetInterfaceState_Response>
    {
        /// <summary>
        /// The current state of the Wireless interface.
        /// </summary>
        public InterfaceState InterfaceState { get; set; }

        /// <summary>
        /// This must equal GetInterfaceState_Request.Id.
        /// </summary>
        public const byte Id = 0x09;


        /// <summary>
        /// The state defaults to NotReady, so an unparsed response reads as not ready.
        /// </summary>
        public GetInterfaceState_Response() { InterfaceState = InterfaceState.NotReady; }
        public GetInterfaceState_Response(InterfaceState interfaceState) { InterfaceState = interfaceState; }

        /// <summary>
        /// Determines if this is an internal function call or if it falls into an alphabetically sorted group of calls
        /// All internal functions must be contiguous and start at 0.  Function numbering must compleately
        /// match the DLL revision.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>
        /// Defines the unique numerical ID associated with this function
        /// </summary>
        public override Byte Func_Id { get { return Id; } }
        /// <summary>
        /// Defines the name of the function
        /// </summary>
        public override String Func_Name { get { return "GetInterfaceState"; } }
        /// <summary>
        /// Defines the unique interface ID assigned to the interface associated with this function
        /// </summary>
        public override Byte Func_InterfaceId { get { return 253; } }
        /// <summary>
        /// Contains the default timeout for this function.  Overridden by the FunctionInterface 
        /// Parameters TimeOut property
        /// </summary>
        public override TU16 DefaultTimeOut { get { return 2; } }

        /// <summary>
        /// Serialize function object to a binary stream
        /// </summary>
        /// <param name="writer">A ready to write binary writer</param>
        /// <exception cref="System.Exception">General Failure Occurred</exception>
        /// <exception cref="Brimeto.Types.CalrivoSerializationException">Failed to Marshal a Serializable object properly</exception>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The state is the only field on the wire and uses the shared enum encoding.
                CalrivoSerializeRoot.WriteEnum<InterfaceState>(InterfaceState, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses the contained binary stream only and creates an instance of this object with the contents of the serialized binary
        /// </summary>
        /// <param name="reader">A ready to read binary reader</param>
        /// <param name="count">The count of bytes to be read from the stream</param>
        /// <exception cref="System.Exception">General Failure Occurred</exception>
        /// <exception cref="Brimeto.Types.CalrivoSerializationException">Failed to Marshal a Serializable object properly</exception>
        /// <exception cref="Brimeto.Types.CalrivoSerializationSignatureException">An incorrect serialization signature ID was provided</exception>
        /// <exception cref="Brimeto.Types.CalrivoSerializationVersionException">A serialization version was encountered which could not be parsed</exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Assigned through the property, because auto-properties cannot be passed as out
                // parameters.
                InterfaceState = (InterfaceState)CalrivoSerializeRoot.ReadEnum<InterfaceState>(reader);
                // Complete is set only after the enum has been read successfully.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The failed status is recorded, then the exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

}
