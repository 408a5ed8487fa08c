using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    /// <summary>
    /// This function is used to request the current channel range of a device based on the Radio
    /// Frequency band setting, and the current Server Channel setting.
    /// </summary>
    [Request]
    internal class GetChannelRange_Request : DeviceRequest<GetChannelRange_Request>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetChannelRange_Request() { }

        /// <summary>
        /// Shared with GetChannelRange_Response; the request itself carries no payload.
        /// </summary>
        public const byte Id = 0x07;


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
        public override String Func_Name { get { return "GetChannelRange"; } }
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
            // No fields are read because the request body is empty.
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
    /// This function is used to request the current channel range of a device based on the Radio
    /// Frequency band setting, and the current Server Channel setting.
    /// </summary>
    [Response]
    internal class GetChannelRange_Response : DeviceResponse<GetChannelRange_Response>
    {
        /// <summary>
        /// Backing fields let Globals.UnPack assign them through out parameters.
        /// </summary>
        private TArray<TU16> channels;
        private TU16 serverChannel;

        /// <summary>
        /// The frequency starts as Invalid until it is parsed, so an unparsed response cannot be
        /// mistaken for a real band.
        /// </summary>
        public RadioFrequency Frequency { get; set; }
        /// <summary>
        /// Casts convert between TArray and a plain array; setting null passes straight through the
        /// cast.
        /// </summary>
        public TU16[] Channels { get { return (TU16[])channels; } set { channels = (TArray<TU16>)value; } }
        public TU16 ServerChannel { get { return serverChannel; } set { serverChannel = value; } }

        /// <summary>
        /// This must equal GetChannelRange_Request.Id.
        /// </summary>
        public const byte Id = 0x07;


        /// <summary>
        /// Starts with an empty array and a default server channel so that ToBinaryStream never
        /// runs on null fields.
        /// </summary>
        public GetChannelRange_Response() { Frequency = RadioFrequency.Invalid; this.channels = new TArray<TU16>(); ServerChannel = new TU16(); }
        /// <summary>
        /// The caller's array instance is kept as given rather than copied.
        /// </summary>
        public GetChannelRange_Response(RadioFrequency frequency, TArray<TU16> channels, TU16 serverChannel) { Frequency = frequency; this.channels = channels; ServerChannel = serverChannel; }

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
        public override String Func_Name { get { return "GetChannelRange"; } }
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
            // The layout is the same as SetChannelRange_Request: frequency, channels, server
            // channel. Both classes share one format.
            try
            {
                CalrivoSerializeRoot.WriteEnum<RadioFrequency>(Frequency, writer);
                channels.ToBinaryStream(writer);
                ServerChannel.ToBinaryStream(writer);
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
            // Reads in the same order ToBinaryStream writes; the two methods must change together.
            try
            {
                Frequency = (RadioFrequency)CalrivoSerializeRoot.ReadEnum<RadioFrequency>(reader);
                Globals.UnPack(reader, out channels);
                Globals.UnPack(reader, out serverChannel);
                // Complete is set only after the server channel, the last field, has been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The failed status is recorded before the exception propagates.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

}
