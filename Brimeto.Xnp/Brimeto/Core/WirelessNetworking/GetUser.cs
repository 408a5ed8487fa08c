using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    /// <summary>
    /// This function is used to retrieve the User Name.
    /// </summary>
    [Request]
    internal class GetUser_Request : DeviceRequest<GetUser_Request>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetUser_Request() { }

        /// <summary>
        /// Shared with GetUser_Response; the request sends no body.
        /// </summary>
        public const byte Id = 0x08;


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
        public override String Func_Name { get { return "GetUser"; } }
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
            // The request has no payload, so there is nothing to read.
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
    /// This function is used to retrieve the User Name.
    /// </summary>
    [Response]
    internal class GetUser_Response : DeviceResponse<GetUser_Response>
    {
        /// <summary>
        /// A backing field is used so that UnPack can fill it through an out parameter.
        /// </summary>
        private TStringW name;

        /// <summary>
        /// User name
        /// </summary>
        public TStringW Name { get { return name; } set { name = value; } }

        /// <summary>
        /// This must match GetUser_Request.Id.
        /// </summary>
        public const byte Id = 0x08;


        /// <summary>
        /// An empty name by default keeps ToBinaryStream from dereferencing null.
        /// </summary>
        public GetUser_Response() { Name = new TStringW(); }
        public GetUser_Response(TStringW name) { Name = name; }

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
        public override String Func_Name { get { return "GetUser"; } }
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
                // The name is the only field; TStringW handles its own length and encoding.
                Name.ToBinaryStream(writer);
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
            // If the read fails, name may already have been replaced, and Parsed becomes Failed.
            try
            {
                // The name field is filled directly through out; the property setter is bypassed.
                Globals.UnPack(reader, out name);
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
