/*
 * Represents the reply for ClearDeviceStoredTraceSettings, which has no fields: it writes no bytes
 * and reads none. Its Id, name, interface id and timeout match the request class, and parsing only
 * marks Parsed as Complete.
 */
namespace Brimeto.Core.Supervisor
{
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Response]
    internal class ClearDeviceStoredTraceSettings_Response 
            : DeviceResponse<ClearDeviceStoredTraceSettings_Response>
    {
        /// <summary>
        /// Equal to the request's Id.
        /// </summary>
        public const byte Id = 0x26;

        public ClearDeviceStoredTraceSettings_Response()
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
            get { return "ClearDeviceStoredTraceSettings"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // Evaluates to 5 by integer division, the same as the request.
            get { return (ushort) (2 * 1000 / 400); }
        }

        /// <summary>
        /// No payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try 
            {
                // No bytes are read, so the reader position is left where it was.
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
