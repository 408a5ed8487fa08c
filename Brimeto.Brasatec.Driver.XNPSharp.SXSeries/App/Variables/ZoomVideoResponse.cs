/*
 * Represents the empty reply to the zoom call (function 6, interface 27, timeout 2, matching the
 * request). It has no fields, writes nothing and reads nothing. ParseBinaryStream only marks the
 * object as Parsed.
 */
namespace App.Variables {
    [Brimeto.Types.ResponseAttribute]
    internal class ZoomVideoResponse : Brimeto.Types.Devices.DeviceResponse<ZoomVideoResponse> {
        public const byte Code = 6;
        public ZoomVideoResponse() {
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        public override byte Func_Id {
            get {
                return 6;
            }
        }
        public override string Func_Name {
            get {
                return "ZoomVideo";
            }
        }
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return (Brimeto.Types.TU16)(ushort)2;
            }
        }
        /// <summary>
        /// Writes no bytes, because the reply has no fields.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
        }
        /// <summary>
        /// Reads nothing from the reader. The only step inside the try is setting Parsed.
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
