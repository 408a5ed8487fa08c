/*
 * Represents the reply to UnlockWithPuk, which has no payload: ToBinaryStream writes nothing, and
 * ParseBinaryStream only sets Parsed to Complete. The id 46, the name and the timeout of 3 match
 * UnlockWithPuk_Request. Unlike TryUnlockWithPin_Response, it returns no success flag and no count
 * of tries.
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
    internal class UnlockWithPuk_Response : DeviceResponse<UnlockWithPuk_Response>
    {
        public const byte Id = 46;
        ///***********************************************************
        /// Constructors
        ///***********************************************************
        public UnlockWithPuk_Response()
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
            get { return "UnlockWithPuk"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }

        /// <summary>
        /// There are no fields, so no bytes are written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads nothing, so the reader's position is left unchanged.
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
