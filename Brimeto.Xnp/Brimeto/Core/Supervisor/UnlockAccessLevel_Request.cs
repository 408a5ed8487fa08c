using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// This method identifies the level of access requested by the host of the target
    /// instrument, and then optionally sends the access key code to unlock one or more
    /// Instrument Access Levels, if required.
    /// </summary>
    [Request()]
    internal class UnlockAccessLevel_Request : DeviceRequest<UnlockAccessLevel_Request>
    {
        /// <summary>
        /// The wire order is the level enum first and then the 32-bit key.
        /// </summary>
        private InstrumentAccessLevel _RequestedLevel;
        private TU32 _Key;

        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public const byte Id = 16;

        /// <summary>
        /// Base Constructor/Initializer. Creates new instances of internal variables.
        /// </summary>
        public UnlockAccessLevel_Request()
        {
            // A default request asks for the Locked level with a default key.
            _RequestedLevel = InstrumentAccessLevel.Locked;
            _Key = new TU32();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="requestedLevel"></param>
        /// <param name="key"></param>
        public UnlockAccessLevel_Request(InstrumentAccessLevel requestedLevel, TU32 key)
        {
            // The key object is stored as given, not copied.
            _RequestedLevel = requestedLevel;
            _Key = key;
        }

        /// <summary>
        /// The access level that the host is requesting.
        /// </summary>
        public InstrumentAccessLevel RequestedLevel
        {
            get { return _RequestedLevel; }
            set { _RequestedLevel = value; }
        }

        /// <summary>
        /// The key code to unlock the Requested Access Level.
        /// </summary>
        public TU32 Key
        {
            get { return _Key; }
            set { _Key = value; }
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
        public override string Func_Name { get { return "UnlockAccessLevel"; } }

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
                // The level is written through the enum helper, so its encoded width comes from
                // WriteEnum rather than from this class.
                TrblSerializeRoot.WriteEnum<InstrumentAccessLevel>(this._RequestedLevel, writer);
                this._Key.ToBinaryStream(writer);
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

                // The key must be read after the level to match the write order.
                this._RequestedLevel = (InstrumentAccessLevel)TrblSerializeRoot.ReadEnum<InstrumentAccessLevel>(reader);
                Globals.UnPack<TU32>(reader, out _Key);
                // Both fields must parse for the status to be Complete; any failure marks it
                // Failed and rethrows.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Failed; throw; }
        }
    }

}
