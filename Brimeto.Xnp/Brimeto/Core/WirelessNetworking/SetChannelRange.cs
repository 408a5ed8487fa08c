using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    /// <summary>
    /// This function is used to Set a channel range of a device based on the Radio Frequency band
    /// setting.  The Channel range must be a sequential array of channels. ex. 1,2,3,4,5,6,7.
    /// The range selected will be the range that the device will use to try and join a wireless network.
    /// All of the selected channels must be available in the specified frequency band.  This
    /// function will not set the wireless radio frequency band.  To set the wireless radio frequency
    /// band the SetRadioFreqBand function should be called.  If this function is called without
    /// using the SetRadioFreqBand function, then simply the wireless radio band will be set to
    /// the default band.
    /// </summary>
    [Request]
    internal class SetChannelRange_Request : DeviceRequest<SetChannelRange_Request>
    {
        /// <summary>
        /// Backing fields exist so Globals.UnPack can assign them through out parameters.
        /// </summary>
        private TArray<TU16> channels;
        /// <summary>
        /// This field is kept separate from the property so it can be passed by reference during
        /// unpacking.
        /// </summary>
        private TU16 serverChannel;

        /// <summary>
        /// The Band of Radio frequencies for a device
        /// </summary>
        public RadioFrequency Frequency { get; set; }
        /// <summary>
        /// A Contiguous array of Channels
        /// </summary>
        public TU16[] Channels { get { return (TU16[])channels; } set { channels = (TArray<TU16>)value; } }
        /// <summary>
        /// The devices Server Channel
        /// </summary>
        public TU16 ServerChannel { get { return serverChannel; } set { serverChannel = value; } }

        /// <summary>
        /// Shared with SetChannelRange_Response so the reply pairs with this request.
        /// </summary>
        public const byte Id = 0x06;


        /// <summary>
        /// Constructor for a new instance
        /// </summary>
        public SetChannelRange_Request() { Frequency = RadioFrequency.Invalid; this.channels = new TArray<TU16>(); ServerChannel = new TU16(); }

        /// <summary>
        /// Constructor for a new instance
        /// </summary>
        public SetChannelRange_Request(RadioFrequency frequency, TArray<TU16> channels, TU16 serverChannel) { Frequency = frequency; this.channels = channels; ServerChannel = serverChannel; }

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
        public override String Func_Name { get { return "SetChannelRange"; } }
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
            // Write order must mirror ParseBinaryStream exactly: frequency enum, channel array,
            // then server channel.
            try
            {
                CalrivoSerializeRoot.WriteEnum<RadioFrequency>(Frequency, writer);
                // The array writes itself, so any length prefix comes from TArray rather than from
                // this method. The default constructor creates an empty array, so an unset request
                // sends zero channels instead of failing on null.
                channels.ToBinaryStream(writer);
                // Written through the property, which returns the same field that parsing fills.
                ServerChannel.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged; unlike parsing, serialization sets no
                // status on failure.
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
            // This mirrors the order in ToBinaryStream; any change has to be made in both methods
            // together.
            try
            {
                Frequency = (RadioFrequency)CalrivoSerializeRoot.ReadEnum<RadioFrequency>(reader);
                // Replaces the whole channel array with the one read from the stream, so the
                // result holds only what the device sent.
                Globals.UnPack(reader, out channels);
                Globals.UnPack(reader, out serverChannel);
                // Complete is reached only after all three fields have been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marking the message as failed before rethrowing lets callers inspect Parsed
                // afterwards.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// This function is used to Set a channel range of a device based on the Radio Frequency band
    /// setting.  The Channel range must be a sequential array of channels. ex. 1,2,3,4,5,6,7.
    /// The range selected will be the range that the device will use to try and join a wireless network.
    /// All of the selected channels must be available in the specified frequency band.  This
    /// function will not set the wireless radio frequency band.  To set the wireless radio frequency
    /// band the SetRadioFreqBand function should be called.  If this function is called without
    /// using the SetRadioFreqBand function, then simply the wireless radio band will be set to
    /// the default band.
    /// </summary>
    [Response]
    internal class SetChannelRange_Response : DeviceResponse<SetChannelRange_Response>
    {
        /// <summary>
        /// This must match SetChannelRange_Request.Id.
        /// </summary>
        public const byte Id = 0x06;


        /// <summary>
        /// Constructor for a new instance
        /// </summary>
        public SetChannelRange_Response() {}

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
        public override String Func_Name { get { return "SetChannelRange"; } }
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
            // An empty reply means this method only records success and reads nothing.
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
