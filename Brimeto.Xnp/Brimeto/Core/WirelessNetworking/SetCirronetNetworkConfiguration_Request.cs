using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    /// <summary>
    /// This function is used to set the current configuration of the Cirronet series devices.
    /// </summary>
    [Request]
    internal class SetCirronetNetworkConfiguration_Request : DeviceRequest<SetCirronetNetworkConfiguration_Request>
    {
        /// <summary>
        /// This uses the same types and layout as GetCirronetNetworkConfiguration_Response, so
        /// configuration read from the device can be sent back as it is.
        /// </summary>
        private TS8 networkNumber;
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
        /// 0x0b is the ID after the Get message's 0x0a; each request pairs with its response by
        /// this ID on interface 253.
        /// </summary>
        public const byte Id = 0x0b;


        /// <summary>
        /// Constructor for a new instance
        /// </summary>
        public SetCirronetNetworkConfiguration_Request() { NetworkNumber = new TS8(); LockoutKey = new TU8(); }

        /// <summary>
        /// Constructor for a new instance
        /// </summary>
        public SetCirronetNetworkConfiguration_Request(TS8 networkNumber, TU8 lockoutKey) { NetworkNumber = networkNumber; LockoutKey = lockoutKey; }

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
        public override String Func_Name { get { return "SetCirronetNetworkConfiguration"; } }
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
            // Network number, then lockout key; this order must match ParseBinaryStream below.
            try
            {
                // The default constructor sets both fields, so these calls do not see null unless
                // a caller assigned null.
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
            // Fields are read in write order; a partial read leaves networkNumber updated and
            // Parsed set to Failed.
            try
            {
                Globals.UnPack(reader, out networkNumber);
                Globals.UnPack(reader, out lockoutKey);
                // Complete is reached only after both fields have been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The failure is recorded before the exception propagates to the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

}
