using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    /// <summary>
    /// This function is used to get the current configuration of the Cirronet series devices.
    /// </summary>
    [Request]
    internal class GetCirronetNetworkConfiguration_Request : DeviceRequest<GetCirronetNetworkConfiguration_Request>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetCirronetNetworkConfiguration_Request() { }

        /// <summary>
        /// Shared with GetCirronetNetworkConfiguration_Response; the request has no payload.
        /// </summary>
        public const byte Id = 0x0a;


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
        public override String Func_Name { get { return "GetCirronetNetworkConfiguration"; } }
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
            // The request has no body, so nothing is read.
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
    /// This function is used to get the current configuration of the Cirronet series devices.
    /// </summary>
    [Response]
    internal class GetCirronetNetworkConfiguration_Response : DeviceResponse<GetCirronetNetworkConfiguration_Response>
    {
        /// <summary>
        /// Signed 8-bit, unlike the unsigned lockout key; the two types must match the wire widths.
        /// </summary>
        private TS8 networkNumber;
        /// <summary>
        /// Backing fields let Globals.UnPack fill them through out parameters.
        /// </summary>
        private TU8 lockoutKey;

        /// <summary>
        /// Specifies the Network ID.
        /// </summary>
        public TS8 NetworkNumber { get { return networkNumber; } set { networkNumber = value; } }
        /// <summary>
        /// Specifies the value for lockout key.  A 0 value defaults the key to the current setting.  A value of 1-9 permits the changededs to be made
        /// </summary>
        public TU8 LockoutKey { get { return lockoutKey; } set { lockoutKey = value; } }

        /// <summary>
        /// This must equal the Get request's Id, 0x0a. The Set message uses 0x0b.
        /// </summary>
        public const byte Id = 0x0a;


        /// <summary>
        /// Default-constructed values ensure serialization never meets null fields.
        /// </summary>
        public GetCirronetNetworkConfiguration_Response() { NetworkNumber = new TS8(); LockoutKey = new TU8(); }
        /// <summary>
        /// The caller's values are stored as given.
        /// </summary>
        public GetCirronetNetworkConfiguration_Response(TS8 networkNumber, TU8 lockoutKey) { NetworkNumber = networkNumber; LockoutKey = lockoutKey; }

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
        public override String Func_Name { get { return "GetCirronetNetworkConfiguration"; } }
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
            // Network number first, then lockout key; this order must match the parser and the Set
            // request.
            try
            {
                NetworkNumber.ToBinaryStream(writer);
                LockoutKey.ToBinaryStream(writer);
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
            // The same field order as ToBinaryStream: network number, then lockout key.
            try
            {
                // Fields are filled directly; a failure on the second read leaves the first
                // already updated.
                Globals.UnPack(reader, out networkNumber);
                Globals.UnPack(reader, out lockoutKey);
                // Complete is set only when both bytes have been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The failed status is recorded before rethrowing.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

}
