/*
 * Builds the GetActiveRadio request, which has no fields: it writes nothing and parsing only sets
 * Parsed to Complete. It is marked Obsolete, as are GetActiveRadio_Response and the SetActiveRadio
 * pair.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Obsolete]
    [Request]
    internal class GetActiveRadio_Request : DeviceRequest<GetActiveRadio_Request>
    {
        /// <summary>
        /// Equal to GetActiveRadio_Response.Id.
        /// </summary>
        public const byte Id = 0x29;

        public GetActiveRadio_Request()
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
            get { return "GetActiveRadio"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xFF; }
        }

        public override TU16 DefaultTimeOut
        {
            // A plain 2, shorter than the 5 used by the trace requests.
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
                // Nothing is read from the stream.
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
