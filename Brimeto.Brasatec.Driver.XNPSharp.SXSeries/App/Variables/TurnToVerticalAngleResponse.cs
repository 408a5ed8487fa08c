/*
 * Describes the reply to function 25 on interface 14, which carries no data. ToBinaryStream writes
 * no bytes. ParseBinaryStream reads none and only sets Parsed. The id, name, interface and timeout
 * match TurnToVerticalAngleRequest.
 */
namespace App.Variables
{
    [global::Brimeto.Types.Response()]
    internal class TurnToVerticalAngleResponse : global::Brimeto.Types.Devices.DeviceResponse<TurnToVerticalAngleResponse>
    {
        public const byte FuncId = 25;
        public TurnToVerticalAngleResponse()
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
                return "TurnToVa";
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
                // Zero, the same as the matching request.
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
        /// Leaves the reader position unchanged and reports Parsed.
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
