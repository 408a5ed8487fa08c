using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Reply to RunProcess (0x13). It carries a single TU32 result whose meaning is defined on the
    /// device side.
    /// </summary>
    [Response]
    internal class RunProcess_Response : DeviceResponse<RunProcess_Response>
    {
        /// <summary>
        /// This must match Func_Id and the request's Id for replies to be paired.
        /// </summary>
        public const byte Id = 0x13;

        TU32 _result;

        public RunProcess_Response()
        {
            // The default result is a fresh TU32, which keeps serialization of an unset response
            // free of null errors.
            this._result = new TU32();
        }

        public RunProcess_Response(TU32 result)
        {
            this._result = result;
        }

        public TU32 Result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "RunProcess";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0xFE;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                // This mirrors the request's timeout of 3.
                return 3;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this._result.ToBinaryStream(writer);
            }
            catch(Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Only one value is read. Extra bytes indicated by count are left unread.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out this._result);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
