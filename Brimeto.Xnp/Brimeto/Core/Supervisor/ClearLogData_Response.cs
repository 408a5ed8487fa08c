/*
 * Represents the reply to ClearLogData, which carries no payload: ToBinaryStream writes nothing,
 * and ParseBinaryStream reads nothing and only marks Parsed as Complete. The id 42, the name and
 * the timeout of 5 mirror ClearLogData_Request, so the pair describes one function.
 */
using System;
using System.IO;

using System.Linq;

using Brimeto.Types;
using System.ComponentModel;

using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Response]
    internal class ClearLogData_Response : DeviceResponse<ClearLogData_Response>
    {
        public const byte Id = 42;
        ///***********************************************************
        /// Constructors
        ///***********************************************************
        public ClearLogData_Response()
        {
        }
        ///***********************************************************
        /// methode's from baseclass
        ///***********************************************************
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
            get { return "ClearLogData"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 5; }
        }

        /// <summary>
        /// Writes no bytes, since the reply has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Nothing is taken from the reader, so the stream position stays where the caller
                // left it.
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
