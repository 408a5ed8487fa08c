using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    /// <summary>
    /// Set the information required for connecting with an AP and join the network
    /// </summary>
    [Request]
    internal class SetNetworkInfo_Request : DeviceRequest<SetNetworkInfo_Request>
    {
        /// <summary>
        /// Backing fields rather than auto-properties because Globals.UnPack fills them through out
        /// parameters while parsing.
        /// </summary>
        private TStringW ssid;
        private TStringW key;

        /// <summary>
        /// The network ID of interest
        /// </summary>
        public TStringW Ssid { get { return ssid; } set { ssid = value; } }
        /// <summary>
        /// The target network type
        /// </summary>
        public NetworkType NetType { get; set; }
        /// <summary>
        /// The target network encryption
        /// </summary>
        public EncryptionType Encryption { get; set; }
        /// <summary>
        /// The target network authentication
        /// </summary>
        public AuthenticationMode Authentication { get; set; }
        /// <summary>
        /// The encryption key associated with the network
        /// </summary>
        public TStringW Key { get { return key; } set { key = value; } }

        /// <summary>
        /// Shared with SetNetworkInfo_Response; the request and its response are paired by this ID
        /// together with interface 253.
        /// </summary>
        public const byte Id = 0x05;


        /// <summary>
        /// Constructor for a new instance
        /// </summary>
        public SetNetworkInfo_Request() { Ssid = new TStringW(); NetType = NetworkType.Invalid; Encryption = EncryptionType.Invalid; Authentication = AuthenticationMode.Invalid; Key = new TStringW(); }

        /// <summary>
        /// Constructor for a new instance
        /// </summary>
        public SetNetworkInfo_Request(TStringW ssid, NetworkType netType, EncryptionType encryption, AuthenticationMode authentication, TStringW key) { Ssid = ssid; NetType = netType; Encryption = encryption; Authentication = authentication; Key = key; }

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
        public override String Func_Name { get { return "SetNetworkInfo"; } }
        /// <summary>
        /// Defines the unique interface ID assigned to the interface associated with this function
        /// </summary>
        public override Byte Func_InterfaceId { get { return 253; } }
        /// <summary>
        /// Contains the default timeout for this function.  Overridden by the FunctionInterface 
        /// Parameters TimeOut property
        /// </summary>
        public override TU16 DefaultTimeOut { get { return 2; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ssid.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<NetworkType>(NetType, writer);
                CalrivoSerializeRoot.WriteEnum<EncryptionType>(Encryption, writer);
                CalrivoSerializeRoot.WriteEnum<AuthenticationMode>(Authentication, writer);
                key.ToBinaryStream(writer);
            }
            catch (System.Exception)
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
            // Any failure marks the message as failed before rethrowing, so callers can check
            // Parsed instead of relying on the exception alone.
            try
            {
                // Fields are read in wire order: SSID, network type, encryption, authentication,
                // then key. Reordering these lines changes the format and misreads every later
                // field.
                Globals.UnPack(reader, out ssid);
                // Each enum is read with the same CalrivoSerializeRoot helper that the matching
                // writer would use, so the width and encoding stay consistent.
                NetType = (NetworkType)CalrivoSerializeRoot.ReadEnum<NetworkType>(reader);
                Encryption = (EncryptionType)CalrivoSerializeRoot.ReadEnum<EncryptionType>(reader);
                Authentication = (AuthenticationMode)CalrivoSerializeRoot.ReadEnum<AuthenticationMode>(reader);
                // The key comes last in the payload, after the three enums.
                Globals.UnPack(reader, out key);
                // Complete is set only after every field has been read; a throw part-way leaves
                // the earlier fields filled and the status Failed.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Parsed is set before the rethrow so the failed state survives even when the
                // exception is caught higher up.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// Set the information required for connecting with an AP and join the network
    /// </summary>
    [Response]
    internal class SetNetworkInfo_Response : DeviceResponse<SetNetworkInfo_Response>
    {
        /// <summary>
        /// This must equal SetNetworkInfo_Request.Id so the reply is matched to its request.
        /// </summary>
        public const byte Id = 0x05;


        /// <summary>
        /// Constructor for a new instance
        /// </summary>
        public SetNetworkInfo_Response() {}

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
        public override String Func_Name { get { return "SetNetworkInfo"; } }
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
            // The response has no payload, so parsing only records success and reads nothing from
            // the reader.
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

}
