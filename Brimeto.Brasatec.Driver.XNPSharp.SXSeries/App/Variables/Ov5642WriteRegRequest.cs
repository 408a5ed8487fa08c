/*
 * Describes a request that writes a list of StringPairValue register entries for one camera, as
 * function 8 on interface 27 with timeout 10. Its fields, wire layout and property shape are the
 * same as Ov5642ReadRegRequest, with the register array first and then the camera id as an enum.
 * Only the function id and name differ. ParseBinaryStream reads the fields back in that order and
 * records the outcome in Parsed. Its reply, Ov5642WriteRegResponse, carries no data.
 */
namespace App.Variables {
    [System.Obsolete]
    [Brimeto.Types.RequestAttribute]
    internal class Ov5642WriteRegRequest : Brimeto.Types.Devices.DeviceRequest<Ov5642WriteRegRequest> {
        private Brimeto.Types.TArray<StringPairValue> registers;
        private Brimeto.Sally.CameraS.CameraId cameraId;
        /// <summary>
        /// Matches the value Func_Id returns. It must stay distinct from the read request's 9,
        /// since interface 27 is shared.
        /// </summary>
        public const byte Code = 8;
        /// <summary>
        /// Defaults are a new TArray and IllegalCameraId, so a fresh object can be serialized as
        /// is.
        /// </summary>
        public Ov5642WriteRegRequest() {
            this.registers = new Brimeto.Types.TArray<StringPairValue>();
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
        }
        public Ov5642WriteRegRequest(Brimeto.Types.TArray<StringPairValue> registers, Brimeto.Sally.CameraS.CameraId cameraId) {
            this.registers = registers;
            this.cameraId = cameraId;
        }
        /// <summary>
        /// Converts between StringPairValue[] and TArray through explicit casts in both directions,
        /// so the stored field is always the TArray form.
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
        /// Layout: register array, then camera id. ParseBinaryStream depends on this order.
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
        /// Each read must match ToBinaryStream's order. On an exception, Parsed becomes ParseError
        /// and the exception is rethrown.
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
