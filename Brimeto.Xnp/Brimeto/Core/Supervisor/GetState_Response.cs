using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// This method is used to request the instrument's current state, which will be
    /// returned in the response.
    /// </summary>
    [Response()]
    internal class GetState_Response : DeviceResponse<GetState_Response>
    {
        /// <summary>
        /// The state is held as a raw byte, not the StateId enum used by SetState, so callers must
        /// convert it themselves.
        /// </summary>
        private TU8 _StateId;

        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public const byte Id = 18;

        /// <summary>
        /// Base Constructor/Initializer. Creates new instances of internal variables.
        /// </summary>
        public  GetState_Response()
        {
            // A default instance holds a zero-initialized byte, so it can be serialized before it
            // is filled.
            _StateId = new TU8();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="stateId"></param>
        public GetState_Response(TU8 stateId)
        {
            // The byte value is stored as given without range checking.
            _StateId = stateId;
        }

        /// <summary>
        /// The current state of the instrument. This will be one of the predefined
        /// state ID.
        /// </summary>
        public TU8 StateId
        {
            get { return _StateId; }
            set { _StateId = value; }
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
        public override string Func_Name { get { return "GetState"; } }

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
                // The response body is exactly this one byte.
                this._StateId.ToBinaryStream(writer);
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

                // Exactly one byte is read; any trailing bytes in the message stay unread.
                Globals.UnPack<TU8>(reader, out _StateId);
                // Any read failure leaves Parsed as Failed and rethrows.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Failed; throw; }
        }
    }



}
