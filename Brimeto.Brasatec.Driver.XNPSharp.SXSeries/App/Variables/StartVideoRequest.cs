/*
 * Describes a request that starts video on one camera at a given bit rate, as function 2 on
 * interface 27 with timeout 10. ToBinaryStream writes the camera id as an enum, then the bit rate.
 * ParseBinaryStream reads them in that order and sets Parsed to Parsed, or to ParseError before
 * rethrowing. The reply type, StartVideoResponse, carries a TBlob payload and a status header.
 */
namespace App.Variables {
    [System.Obsolete]
    [Brimeto.Types.RequestAttribute]
    internal class StartVideoRequest : Brimeto.Types.Devices.DeviceRequest<StartVideoRequest> {
        private Brimeto.Sally.CameraS.CameraId cameraId;
        private Brimeto.Types.TU32 bitRate;
        /// <summary>
        /// Matches the value Func_Id returns. Keep both the same.
        /// </summary>
        public const byte Code = 2;
        /// <summary>
        /// The camera starts as IllegalCameraId. The bit rate is a freshly constructed TU32 rather
        /// than a chosen number, unlike the exposure and gain defaults of the capture request.
        /// </summary>
        public StartVideoRequest() {
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            this.bitRate = new Brimeto.Types.TU32();
        }
        /// <summary>
        /// Stores the values as they are, with no bounds check on the bit rate.
        /// </summary>
        public StartVideoRequest(Brimeto.Sally.CameraS.CameraId cameraId, Brimeto.Types.TU32 bitRate) {
            this.cameraId = cameraId;
            this.bitRate = bitRate;
        }
        public Brimeto.Sally.CameraS.CameraId CameraId {
            get {
                return this.cameraId;
            }
            set {
                this.cameraId = value;
            }
        }
        public Brimeto.Types.TU32 BitRate {
            get {
                return this.bitRate;
            }
            set {
                this.bitRate = value;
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
                return 2;
            }
        }
        public override string Func_Name {
            get {
                return "StartVideo";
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
        /// Wire layout: camera id, then bit rate. The bit rate is cast to DeviceValueType to reach
        /// its writer.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>((object)this.cameraId, writer);
                ((Brimeto.Types.Devices.DeviceValueType)this.bitRate).ToBinaryStream(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the camera id first and the bit rate second, matching ToBinaryStream. A failure
        /// after the camera id leaves that field already updated.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.cameraId = (Brimeto.Sally.CameraS.CameraId)(object)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.bitRate);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch (System.Exception) {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
