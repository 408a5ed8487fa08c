/*
 * Represents the reply to the register write call (function 8, interface 27, timeout 10), and it
 * carries no fields. ToBinaryStream writes nothing and ParseBinaryStream reads nothing, so the
 * reply's body is empty in both directions. Parsing only marks the object as Parsed.
 */
namespace App.Variables {
    [System.Obsolete]
    [Brimeto.Types.ResponseAttribute]
    internal class Ov5642WriteRegResponse : Brimeto.Types.Devices.DeviceResponse<Ov5642WriteRegResponse> {
        public const byte Code = 8;
        public Ov5642WriteRegResponse() {
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        public override byte Func_Id {
            get {
                return 8;
            }
        }
        public override string Func_Name {
            get {
                return "Ov5642WriteReg";
            }
        }
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return (Brimeto.Types.TU16)(ushort)10;
            }
        }
        /// <summary>
        /// Writes no bytes, since the reply has no fields.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
        }
        /// <summary>
        /// Reads nothing from the reader. The only step inside the try is setting Parsed, so a
        /// parse always ends as Parsed unless that assignment itself throws.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch (System.Exception) {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
