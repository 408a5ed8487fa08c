/*
 * Describes function 23 on interface 14 as a request without arguments. ToBinaryStream writes no
 * bytes. ParseBinaryStream consumes none and only sets Parsed. GetActiveTargetResponse carries the
 * same id and name and holds the value that comes back.
 */
namespace App.Variables
{
    [global::Brimeto.Types.Request()]
    internal class GetActiveTargetRequest : global::Brimeto.Types.Devices.DeviceRequest<GetActiveTargetRequest>
    {
        public const byte FuncId = 23;
        public GetActiveTargetRequest()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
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
                return FuncId;
            }

        }

        public override string Func_Name
        {
            get
            {
                return "GetActivetarget";
            }

        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }

        }

        public override global::Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // Zero here, where the scan functions in this set use 5.
                return 0;
            }

        }

        /// <summary>
        /// The payload is empty, so no bytes are written.
        /// </summary>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads no bytes, which leaves the reader position unchanged, and reports Parsed.
        /// </summary>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = global::Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (global::System.Exception)
            {
                Parsed = global::Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
