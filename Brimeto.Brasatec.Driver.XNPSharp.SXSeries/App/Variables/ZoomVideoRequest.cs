/*
 * Describes a request that sets a zoom level on one camera, as function 6 on interface 27. Its
 * default timeout of 2 is the smallest of all these calls. ToBinaryStream writes the zoom level
 * first and the camera id second. ParseBinaryStream reads them in that same order and records the
 * outcome in Parsed. The matching ZoomVideoResponse carries no data.
 */
namespace App.Variables {
    [Brimeto.Types.RequestAttribute]
    internal class ZoomVideoRequest : Brimeto.Types.Devices.DeviceRequest<ZoomVideoRequest> {
        private Brimeto.Types.TU32 zoomLevel;
        private Brimeto.Sally.CameraS.CameraId cameraId;
        /// <summary>
        /// Matches the value Func_Id returns. Both must change together.
        /// </summary>
        public const byte Code = 6;
        /// <summary>
        /// The zoom level starts as a new TU32 and the camera as IllegalCameraId.
        /// </summary>
        public ZoomVideoRequest() {
            this.zoomLevel = new Brimeto.Types.TU32();
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
        }
        /// <summary>
        /// Stores both values as given, with no check on the zoom range.
        /// </summary>
        public ZoomVideoRequest(Brimeto.Types.TU32 zoomLevel, Brimeto.Sally.CameraS.CameraId cameraId) {
            this.zoomLevel = zoomLevel;
            this.cameraId = cameraId;
        }
        public Brimeto.Types.TU32 ZoomLevel {
            get {
                return this.zoomLevel;
            }
            set {
                this.zoomLevel = value;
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
        /// <summary>
        /// Timeout 2, well below the 10 used by the video start/stop calls and the 60 used by
        /// capture.
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return (Brimeto.Types.TU16)(ushort)2;
            }
        }
        /// <summary>
        /// Wire layout: zoom level, then camera id. This is the reverse of StopVideoRequest and
        /// StartVideoRequest, which put the camera id first.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                ((Brimeto.Types.Devices.DeviceValueType)this.zoomLevel).ToBinaryStream(writer);
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>((object)this.cameraId, writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the zoom level and then the camera id, matching ToBinaryStream. On failure, Parsed
        /// becomes ParseError and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.zoomLevel);
                this.cameraId = (Brimeto.Sally.CameraS.CameraId)(object)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch (System.Exception) {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
