/*
 * Describes a request that asks the device to capture one image using a camera id, a sync time, an
 * exposure, a gain and an AngleTripleValue options value. ToBinaryStream writes the five fields in
 * a fixed order: camera id as an enum, then sync time, exposure, gain and options.
 * ParseBinaryStream reads them back in that same order, so the two methods must always change
 * together. The identity properties (function 1, interface 27, name, timeout 60) are constants.
 * Parsing records success or failure in the inherited Parsed status before any exception leaves
 * the method.
 */
namespace App.Variables {
    [System.Obsolete]
    [Brimeto.Types.RequestAttribute]
    internal class CaptureImageManualRequest : Brimeto.Types.Devices.DeviceRequest<CaptureImageManualRequest> {
        private Brimeto.Sally.CameraS.CameraId cameraId;
        private Brimeto.Core.CommonTypes.TSyncTime syncTime;
        private Brimeto.Types.TD32 exposure;
        private Brimeto.Types.TU32 gain;
        private AngleTripleValue options;
        /// <summary>
        /// Kept equal to the value Func_Id returns. If one changes, the other must change too, or
        /// code that uses the constant and code that uses the property will disagree.
        /// </summary>
        public const byte Code = 1;
        /// <summary>
        /// Gives every field a usable value, so ToBinaryStream can run even if the caller sets
        /// nothing. The camera starts as IllegalCameraId until a real id is assigned.
        /// </summary>
        public CaptureImageManualRequest() {
            this.cameraId = Brimeto.Sally.CameraS.CameraId.IllegalCameraId;
            this.syncTime = new Brimeto.Core.CommonTypes.TSyncTime();
            // Exposure 1 and gain 100 are the values sent when the caller never assigns these
            // properties.
            this.exposure = new Brimeto.Types.TD32(1f);
            this.gain = new Brimeto.Types.TU32(100u);
            this.options = new AngleTripleValue();
        }
        /// <summary>
        /// Stores the given values as they are, with no range or camera-id checks.
        /// </summary>
        public CaptureImageManualRequest(Brimeto.Sally.CameraS.CameraId cameraId, Brimeto.Core.CommonTypes.TSyncTime syncTime, Brimeto.Types.TD32 exposure, Brimeto.Types.TU32 gain, AngleTripleValue options) {
            this.cameraId = cameraId;
            this.syncTime = syncTime;
            this.exposure = exposure;
            this.gain = gain;
            this.options = options;
        }
        public Brimeto.Sally.CameraS.CameraId CameraId {
            get {
                return this.cameraId;
            }
            set {
                this.cameraId = value;
            }
        }
        public Brimeto.Core.CommonTypes.TSyncTime SyncTime {
            get {
                return this.syncTime;
            }
            set {
                this.syncTime = value;
            }
        }
        public Brimeto.Types.TD32 Exposure {
            get {
                return this.exposure;
            }
            set {
                this.exposure = value;
            }
        }
        public Brimeto.Types.TU32 Gain {
            get {
                return this.gain;
            }
            set {
                this.gain = value;
            }
        }
        public AngleTripleValue Options {
            get {
                return this.options;
            }
            set {
                this.options = value;
            }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Function 1 on interface 27 names this call. CaptureImageManualResponse returns the same
        /// pair and the same name.
        /// </summary>
        public override byte Func_Id {
            get {
                return 1;
            }
        }
        public override string Func_Name {
            get {
                return "CaptureImageManual";
            }
        }
        public override byte Func_InterfaceId {
            get {
                return 27;
            }
        }
        /// <summary>
        /// At 60, this is the largest default timeout among these calls. The video, zoom and
        /// register calls use 10 or 2.
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return (Brimeto.Types.TU16)(ushort)60;
            }
        }
        /// <summary>
        /// The order of writes defines the wire layout: camera id, sync time, exposure, gain,
        /// options. The value fields are cast to DeviceValueType to reach their ToBinaryStream.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>((object)this.cameraId, writer);
                ((Brimeto.Types.Devices.DeviceValueType)this.syncTime).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)this.exposure).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)this.gain).ToBinaryStream(writer);
                this.options.ToBinaryStream(writer);
            } catch (System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Reads the fields in the exact order ToBinaryStream writes them. If any read throws,
        /// Parsed becomes ParseError and the exception is rethrown. Fields read before the failure
        /// keep their newly read values.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // The enum value read from the stream is cast through object to CameraId, the same
                // way the other classes here read their camera id.
                this.cameraId = (Brimeto.Sally.CameraS.CameraId)(object)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                Brimeto.Types.Globals.UnPack<Brimeto.Core.CommonTypes.TSyncTime>(reader, out this.syncTime);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TD32>(reader, out this.exposure);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out this.gain);
                Brimeto.Types.Globals.UnPack<AngleTripleValue>(reader, out this.options);
                base.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            } catch (System.Exception) {
                base.Parsed = Brimeto.Types.ParsedStatus.ParseError;
                throw;
            }
        }
    }
}
