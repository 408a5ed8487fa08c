/*
 * Represents the SetActiveRadio reply, which has no fields. Nothing is written, parsing only sets
 * Parsed to Complete, and the class is marked Obsolete like its request.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Obsolete]
    [Response]
    internal class SetActiveRadio_Response : DeviceResponse<SetActiveRadio_Response>
    {
        /// <summary>
        /// Equal to SetActiveRadio_Request.Id.
        /// </summary>
        public const byte Id = 0x28;

        public SetActiveRadio_Response()
        {
        }

        #region ICalrivoSerialize

        [DefaultValue(false)]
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
            get { return "SetActiveRadio"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // 2, matching the request.
            get { return (ushort) 2; }
        }

        /// <summary>
        /// No payload to write.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            try 
            {
                // No bytes are consumed from the reader.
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
