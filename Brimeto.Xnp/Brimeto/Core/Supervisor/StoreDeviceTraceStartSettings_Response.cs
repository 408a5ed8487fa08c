/*
 * Represents the StoreDeviceTraceStartSettings reply, which has no fields. It writes no bytes,
 * parsing only marks Parsed as Complete, and its Id, name, interface id and timeout equal the
 * request's.
 */
namespace Brimeto.Core.Supervisor
{
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Response]
    internal class StoreDeviceTraceStartSettings_Response 
            : DeviceResponse<StoreDeviceTraceStartSettings_Response>
    {
        /// <summary>
        /// Equal to the request's Id.
        /// </summary>
        public const byte Id = 0x25;

        public StoreDeviceTraceStartSettings_Response()
        {
        }

        #region ICalrivoSerialize

        [DefaultValue( false )]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return Id; }
        }

        public override string Func_Name
        {
            get { return "StoreDeviceTraceStartSettings"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // Evaluates to 5, like the request.
            get { return (ushort) (2 * 1000 / 400); }
        }

        /// <summary>
        /// Nothing to write.
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try 
            {
                // Reads nothing, so the reader position does not change.
                Parsed = ParsedStatus.Complete;
            }
            catch 
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}
