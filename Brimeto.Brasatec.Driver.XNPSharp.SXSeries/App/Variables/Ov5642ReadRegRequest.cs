/*
 * Describes a request that carries an array of StringPairValue register entries and a camera id,
 * sent as function 9 on interface 27 with timeout 10. Unlike the capture and video requests, the
 * register array goes on the wire before the camera id. ParseBinaryStream reads in that same
 * order. The field keeps the TArray wrapper used for serialization, while the Registers property
 * exposes it as a plain StringPairValue array.
 */
namespace App.Variables {
    [System.Obsolete]
    [Brimeto.Types.RequestAttribute]
    internal class Ov5642ReadRegRequest : Brimeto.Types.Devices.DeviceRequest<Ov5642ReadRegRequest> {
        private Brimeto.Types.TArray<StringPairValue> registers;
        private Brimeto.Sally.CameraS.CameraId cameraId;
        /// <summary>
        /// Matches the value Func_Id returns. Both must change together.
        /// </summary>
        public const byte Code = 9;
        /// <summary>
        /// Starts with a new TArray and IllegalCameraId, so serialization works before the caller
        /// fills anything in.
        /// </summary>
        public Ov5642ReadRegRequest() {
            this.registers = new Brimeto.Types.TArray<StringPairValue>();
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
        }
        public Ov5642ReadRegRequest(Brimeto.Types.TArray<StringPairValue> registers, Brimeto.Sally.CameraS.CameraId cameraId) {
            this.registers = registers;
            this.cameraId = cameraId;
        }
        /// <summary>
        /// The getter and setter convert between the plain array and TArray through explicit casts.
        /// Callers never handle the TArray type directly.
        /// </summary>
        public StringPairValue[] Registers {
            get {
                return (StringPairValue[])this.registers;
            }
            set {
                this.registers = (Brimeto.Types.TArray<StringPairValue>)value;
            }
        }
        public Brimeto.Sally.CameraS.CameraId CameraId {
            get {
                return this.cameraId;
            }
            set {
                this.cameraId = value;
            }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        public override byte Func_Id {
            get {
                return 9;
            }
        }
        public override string Func_Name {
            get {
                return "Ov5642ReadReg";
            }
        }
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        /// <summary>
        /// Timeout 10, the same as the register write and video start/stop calls.
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return (Brimeto.Types.TU16)(ushort)10;
            }
        }
        /// <summary>
        /// The register array is written first and the camera id after it. Swapping these lines
        /// changes the wire layout.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                this.registers.ToBinaryStream(writer);
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>((object)this.cameraId, writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads in the same order as ToBinaryStream. A failure in either read sets Parsed to
        /// ParseError and rethrows.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<StringPairValue>>(reader, out this.registers);
                this.cameraId = (Brimeto.Sally.CameraS.CameraId)(object)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch (System.Exception) {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
