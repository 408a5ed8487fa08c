/*
 * Describes function 19 on interface 14 as a request without arguments. It is marked Obsolete, so
 * any use raises a compiler warning. ToBinaryStream writes no bytes, and ParseBinaryStream reads
 * none and only sets Parsed. GetInstrumentLimitsResponse2 shares its id and name and carries the
 * four returned values.
 */
namespace App.Variables
{
    [global::System.Obsolete()]
    [global::Brimeto.Types.Request()]
    internal class GetInstrumentLimitsRequest2 : global::Brimeto.Types.Devices.DeviceRequest<GetInstrumentLimitsRequest2>
    {
        public const byte FuncId = 19;
        public GetInstrumentLimitsRequest2()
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
                return "GetInstrumentLimits";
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
                // Zero timeout, as with the turn and target functions in this set.
                return 0;
            }

        }

        /// <summary>
        /// The payload is empty, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Consumes no bytes, so the reader position is left as it was, and marks the request
        /// Parsed.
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
