/*
 * Represents the empty reply to the video stop call (function 3, interface 27, timeout 10). It has
 * no fields, writes no bytes and reads none. ParseBinaryStream only marks the object as Parsed.
 * Unlike the capture, register and video-start classes here, it is not marked obsolete.
 */
namespace App.Variables {
    [Brimeto.Types.ResponseAttribute]
    internal class StopVideoResponse : Brimeto.Types.Devices.DeviceResponse<StopVideoResponse> {
        public const byte Code = 3;
        public StopVideoResponse() {
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        public override byte Func_Id {
            get {
                return 3;
            }
        }
        public override string Func_Name {
            get {
                return "StopVideo";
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
        /// Writes nothing, because the reply has no fields.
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
