/*
 * Describes a request that stops video on one camera; its only field is the camera id. It is sent
 * as function 3 on interface 27 with timeout 10. Unlike the capture, register and video-start
 * classes here, it carries no Obsolete attribute. ToBinaryStream writes the camera id as an enum,
 * and ParseBinaryStream reads it back, setting Parsed, or ParseError before rethrowing. Its reply,
 * StopVideoResponse, is empty.
 */
namespace App.Variables {
    [Brimeto.Types.RequestAttribute]
    internal class StopVideoRequest : Brimeto.Types.Devices.DeviceRequest<StopVideoRequest> {
        private Brimeto.Sally.CameraS.CameraId cameraId;
        /// <summary>
        /// Matches the value Func_Id returns. Both must change together.
        /// </summary>
        public const byte Code = 3;
        /// <summary>
        /// The camera id defaults to IllegalCameraId until a real id is assigned.
        /// </summary>
        public StopVideoRequest() {
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
        }
        public StopVideoRequest(Brimeto.Sally.CameraS.CameraId cameraId) {
            this.cameraId = cameraId;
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
        /// The serialized body is only the camera id enum.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>((object)this.cameraId, writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// A single enum read. If it throws, Parsed becomes ParseError and the exception
        /// propagates.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.cameraId = (Brimeto.Sally.CameraS.CameraId)(object)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch (System.Exception) {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
