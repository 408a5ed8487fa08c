/*
 * Defines four request/response message pairs for camera image settings: line stretch, contrast,
 * grey setting, and crop-and-scale. All of them report interface 51, and their command ids run
 * from 9 to 12. Each request holds typed fields that a caller fills through a constructor or
 * through properties. ToBinaryStream writes those fields in a fixed order, and ParseBinaryStream
 * reads them back in exactly that order, so both methods must change together. Each response
 * shares its request's command id and interface value but carries no payload: it writes nothing
 * and marks itself parsed without reading.
 */
using System.Threading;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.ComponentModel;
using Brimeto.Types.Tsv;
using System.Windows;
using System.IO;
using Brimeto.Sally.CameraS;
namespace App.Variables
{
    /// <summary>
    /// This method sets or clears whether the specified camera's image is stretched between minimum 
    /// and maximum pixel values (line stretch mode) or image data is based on a specified contrast 
    /// and brightness setting (contrast mode).
    /// </summary>
    [RequestAttribute()]
    class SetLineStretchRequest :DeviceRequest<SetLineStretchRequest>
    {
        #region 成员变量

        /// <summary>
        /// Target camera for the command; it is always the first value on the wire, encoded through
        /// the enum helper rather than a value type's own ToBinaryStream.
        /// </summary>
        private Brimeto.Sally.CameraS.CameraId camera;
        private Brimeto.Types.TBool enabled;
        /// <summary>
        /// The five TU32 fields below are declared in the same order they are written and read,
        /// after camera and enabled.
        /// </summary>
        private Brimeto.Types.TU32 limit;
        private Brimeto.Types.TU32 step;
        private Brimeto.Types.TU32 timeout;
        private Brimeto.Types.TU32 delay;
        private Brimeto.Types.TU32 count;

        #endregion
        #region Func::SetLineStretch
        /// <summary>
        /// The response class holds the same value, which pairs the two types under one command id
        /// on interface 51.
        /// </summary>
        public const byte CommandId = 0x09;    //(9)
        /// <summary>
        /// Construction
        /// </summary>
        public SetLineStretchRequest()
        {
            // A parameterless instance carries CameraId.IllegalCameraId until Camera is assigned,
            // so serializing it unchanged sends that enum value.
            this.camera = CameraId.IllegalCameraId;
            // The comments at the end of these lines give the hexadecimal defaults in decimal;
            // timeout and delay share the same default.
            this.limit = new Brimeto.Types.TU32(0x00003c00);  //(15360)
            this.step = new Brimeto.Types.TU32(0x00000200);  //(512)
            this.timeout = new Brimeto.Types.TU32(0x00003a98);  //(15000)
            this.delay = new Brimeto.Types.TU32(0x00003a98);  //(15000)
            // Line stretch defaults to enabled; the grey-setting request below defaults its flag
            // to false instead.
            this.enabled = new Brimeto.Types.TBool(true);
            this.count = new Brimeto.Types.TU32(0x00000020);  //(32)

        }
        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="param1">CameraId</param>
        /// <param name="param2">TBool</param>
        /// <param name="param3">TU32</param>
        /// <param name="param4">TU32</param>
        /// <param name="param5">TU32</param>
        /// <param name="param6">TU32</param>
        /// <param name="param7">TU32</param>
        public SetLineStretchRequest(Brimeto.Sally.CameraS.CameraId @param1, Brimeto.Types.TBool @param2, Brimeto.Types.TU32 @param3, Brimeto.Types.TU32 @param4, Brimeto.Types.TU32 @param5, Brimeto.Types.TU32 @param6, Brimeto.Types.TU32 @param7)
        {
            // Parameters follow wire order (camera, enabled, limit, step, timeout, delay, count)
            // even though the assignments here are interleaved; param2 is the flag, not the limit.
            this.camera = @param1;
            this.limit = @param3;
            this.step = @param4;
            this.timeout = @param5;
            this.delay = @param6;
            this.enabled = @param2;
            this.count = @param7;

        }

        #region 公有属性
        /// <summary>
        /// The properties are plain pass-throughs with no range checks; a new value takes effect
        /// the next time ToBinaryStream runs.
        /// </summary>
        public Brimeto.Sally.CameraS.CameraId Camera
        {
            get
            {
                return this.camera;
            }
            set
            {
                this.camera = value;
            }
        }
        public Brimeto.Types.TBool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }
        public Brimeto.Types.TU32 Limit
        {
            get
            {
                return this.limit;
            }
            set
            {
                this.limit = value;
            }
        }
        public Brimeto.Types.TU32 Step
        {
            get
            {
                return this.step;
            }
            set
            {
                this.step = value;
            }
        }
        public Brimeto.Types.TU32 Timeout
        {
            get
            {
                return this.timeout;
            }
            set
            {
                this.timeout = value;
            }
        }
        public Brimeto.Types.TU32 Delay
        {
            get
            {
                return this.delay;
            }
            set
            {
                this.delay = value;
            }
        }
        public Brimeto.Types.TU32 Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }
        #endregion

        #region override DeviceRequest property
        /// <summary>
        /// Always returns false regardless of state; the DefaultValue attribute states the same
        /// false value for tools that read it.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Returned from the shared constant so the request and response cannot report different
        /// ids.
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                return CommandId;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetLineStretch";
            }
        }
        /// <summary>
        /// Every request and response in this file returns 51 here; only Func_Id and Func_Name tell
        /// them apart.
        /// </summary>
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        /// <summary>
        /// Returns a fresh zero TU16 on every read; how zero is interpreted belongs to the base
        /// class.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return new TU16(0);
            }
        }
        #endregion

        #region override DeviceValueType interface
        /// <summary>
        /// The payload is camera, enabled, limit, step, timeout, delay, count, in that order;
        /// reordering these lines breaks ParseBinaryStream, which reads positionally.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // CameraId is an enum, so it goes through TrblSerializeRoot.WriteEnum, and the
                // parse side uses the matching ReadEnum.
                TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(this.camera, writer);
                this.enabled.ToBinaryStream(writer);
                this.limit.ToBinaryStream(writer);
                this.step.ToBinaryStream(writer);
                this.timeout.ToBinaryStream(writer);
                this.delay.ToBinaryStream(writer);
                this.count.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact, so a
                // write failure reaches the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Reads the fields back in the same order ToBinaryStream wrote them, overwriting every
        /// field of this instance.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.camera = (Brimeto.Sally.CameraS.CameraId)TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                // Each UnPack writes straight into the field through out, so if a later read
                // throws, the fields read before it already hold the new values.
                Globals.UnPack<Brimeto.Types.TBool>(reader, out this.enabled);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out this.limit);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out this.step);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out this.timeout);
                Globals.UnPack<Brimeto.Types.TU32>(reader, out this.delay);
                // Here this.count names the field, not the method's count parameter that shares
                // its name.
                Globals.UnPack<Brimeto.Types.TU32>(reader, out this.count);

                // Set only after all seven fields have been read without an exception.
                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // The status is recorded as Failed before the exception propagates, so callers
                // that catch it can still inspect Parsed.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// Acknowledgement for SetLineStretchRequest; it declares no fields, so the message has an
    /// empty payload.
    /// </summary>
    [ResponseAttribute()]
    class SetLineStretchResponse:DeviceResponse<SetLineStretchResponse>
    {
        #region 成员变量
        #endregion
        #region Func::SetLineStretch
        /// <summary>
        /// Matches SetLineStretchRequest.CommandId; the two constants must stay equal.
        /// </summary>
        public const byte CommandId = 0x09;    //(9)
        /// <summary>
        /// Construction
        /// </summary>
        public SetLineStretchResponse()
        {
        }
        #region override DeviceRequest property
        [DefaultValue(false)]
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
                return CommandId;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetLineStretch";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return new TU16(0);
            }
        }
        #endregion

        #region override DeviceValueType interface
        /// <summary>
        /// Writes no bytes because the response carries no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing from reader, leaving its position unchanged, and marks the response
        /// parsed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// This function is used to adjust the camera image contrast stretch. 
    /// </summary>
    [RequestAttribute()]
    class SetContrastSettingRequest:DeviceRequest<SetContrastSettingRequest>
    {
        #region 成员变量

        /// <summary>
        /// Wire order for this request is camera, enabled, contrast, matching the declaration
        /// order.
        /// </summary>
        private Brimeto.Sally.CameraS.CameraId camera;
        private Brimeto.Types.TBool enabled;
        /// <summary>
        /// Signed 32-bit value, so negative contrast values can be represented; the default is 0.
        /// </summary>
        private Brimeto.Types.TS32 contrast;

        #endregion
        #region Func::SetContrastSetting
        /// <summary>
        /// Shared with SetContrastSettingResponse.CommandId.
        /// </summary>
        public const byte CommandId = 0x0a;    //(10)
        /// <summary>
        /// Construction
        /// </summary>
        public SetContrastSettingRequest()
        {
            // As with the other requests, the parameterless form leaves the camera as
            // CameraId.IllegalCameraId until it is set.
            this.camera = CameraId.IllegalCameraId;
            // Defaults to enabled with a contrast of 0.
            this.enabled = new Brimeto.Types.TBool(true);
            this.contrast = new Brimeto.Types.TS32(0);

        }
        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="param1">CameraId</param>
        /// <param name="param2">TBool</param>
        /// <param name="param3">TS32</param>
        public SetContrastSettingRequest(Brimeto.Sally.CameraS.CameraId @param1, Brimeto.Types.TBool @param2, Brimeto.Types.TS32 @param3)
        {
            // Parameter order equals wire order: camera, enabled, contrast.
            this.camera = @param1;
            this.enabled = @param2;
            this.contrast = @param3;

        }

        #region 公有属性
        public Brimeto.Sally.CameraS.CameraId Camera
        {
            get
            {
                return this.camera;
            }
            set
            {
                this.camera = value;
            }
        }
        public Brimeto.Types.TBool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }
        /// <summary>
        /// A pass-through like the other properties, with no clamping of the signed value.
        /// </summary>
        public Brimeto.Types.TS32 Contrast
        {
            get
            {
                return this.contrast;
            }
            set
            {
                this.contrast = value;
            }
        }
        #endregion

        #region override DeviceRequest property
        [DefaultValue(false)]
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
                return CommandId;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetContrastSetting";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        /// <summary>
        /// Same zero default timeout as every other message in this file.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return new TU16(0);
            }
        }
        #endregion

        #region override DeviceValueType interface
        /// <summary>
        /// Writes camera, enabled, contrast; ParseBinaryStream must read the same three values in
        /// the same sequence.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(this.camera, writer);
                this.enabled.ToBinaryStream(writer);
                this.contrast.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirror of ToBinaryStream; a stream shorter than one enum, one TBool and one TS32 makes
        /// an UnPack call throw and leaves the status Failed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.camera = (Brimeto.Sally.CameraS.CameraId)TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                Globals.UnPack<Brimeto.Types.TBool>(reader, out this.enabled);
                Globals.UnPack<Brimeto.Types.TS32>(reader, out this.contrast);

                // Reached only when all three fields have been read.
                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Recorded before rethrowing so the failure stays visible on the instance.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// Empty acknowledgement for SetContrastSettingRequest.
    /// </summary>
    [ResponseAttribute()]
    class SetContrastSettingResponse:DeviceResponse<SetContrastSettingResponse>
    {
        #region 成员变量
        #endregion
        #region Func::SetContrastSetting
        /// <summary>
        /// Must equal SetContrastSettingRequest.CommandId.
        /// </summary>
        public const byte CommandId = 0x0a;    //(10)
        /// <summary>
        /// Construction
        /// </summary>
        public SetContrastSettingResponse()
        {
        }
        #region override DeviceRequest property
        [DefaultValue(false)]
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
                return CommandId;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetContrastSetting";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return new TU16(0);
            }
        }
        #endregion

        #region override DeviceValueType interface
        /// <summary>
        /// No payload to write.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Consumes no bytes and marks the response parsed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// Carries only a camera and one flag; it has no numeric payload.
    /// </summary>
    [RequestAttribute()]
    class SetGreySettingsRequest:DeviceRequest<SetGreySettingsRequest>
    {
        #region 成员变量

        private Brimeto.Sally.CameraS.CameraId camera;
        private Brimeto.Types.TBool enabled;

        #endregion
        #region Func::SetGreySettings
        /// <summary>
        /// Shared with SetGreySettingsResponse.CommandId.
        /// </summary>
        public const byte CommandId = 0x0b;    //(11)
        /// <summary>
        /// Construction
        /// </summary>
        public SetGreySettingsRequest()
        {
            this.camera = CameraId.IllegalCameraId;
            // Unlike the line-stretch and contrast requests, the flag defaults to false here.
            this.enabled = new Brimeto.Types.TBool(false);

        }
        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="param1">CameraId</param>
        /// <param name="param2">TBool</param>
        public SetGreySettingsRequest(Brimeto.Sally.CameraS.CameraId @param1, Brimeto.Types.TBool @param2)
        {
            // param1 is the camera and param2 the flag, which is also the order they are written.
            this.camera = @param1;
            this.enabled = @param2;

        }

        #region 公有属性
        public Brimeto.Sally.CameraS.CameraId Camera
        {
            get
            {
                return this.camera;
            }
            set
            {
                this.camera = value;
            }
        }
        public Brimeto.Types.TBool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }
        #endregion

        #region override DeviceRequest property
        /// <summary>
        /// Always false, as in every message of this file.
        /// </summary>
        [DefaultValue(false)]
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
                return CommandId;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetGreySettings";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        /// <summary>
        /// Returns a new zero TU16 on each read.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return new TU16(0);
            }
        }
        #endregion

        #region override DeviceValueType interface
        /// <summary>
        /// Writes camera then enabled; the parser reads them back in that order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(this.camera, writer);
                this.enabled.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Two positional reads; if the second fails, camera already holds the newly read value.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.camera = (Brimeto.Sally.CameraS.CameraId)TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                Globals.UnPack<Brimeto.Types.TBool>(reader, out this.enabled);

                // Marked parsed after both fields have been read.
                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Failure is recorded on the instance before rethrowing.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// Empty acknowledgement for SetGreySettingsRequest.
    /// </summary>
    [ResponseAttribute()]
    class SetGreySettingsResponse:DeviceResponse<SetGreySettingsResponse>
    {
        #region 成员变量
        #endregion
        #region Func::SetGreySettings
        /// <summary>
        /// Must equal SetGreySettingsRequest.CommandId.
        /// </summary>
        public const byte CommandId = 0x0b;    //(11)
        /// <summary>
        /// Construction
        /// </summary>
        public SetGreySettingsResponse()
        {
        }
        #region override DeviceRequest property
        [DefaultValue(false)]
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
                return CommandId;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetGreySettings";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return new TU16(0);
            }
        }
        #endregion

        #region override DeviceValueType interface
        /// <summary>
        /// The response has no fields, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads no bytes and sets the parsed status.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// This function sets the cropping (or image enlargement) and scaling factors for a camera 
    /// and sets the image resolution for the specified camera.
    /// </summary>
    [RequestAttribute()]
    class SetCropAndScaleConfigurationRequest:DeviceRequest<SetCropAndScaleConfigurationRequest>
    {
        #region 成员变量

        /// <summary>
        /// Wire order is camera, offset, cropLeft, cropTop, cropWidth, cropHeight, outputWidth,
        /// matching the declaration order.
        /// </summary>
        private Brimeto.Sally.CameraS.CameraId camera;
        /// <summary>
        /// Offset is a signed 32-bit value, while the five size and position fields below are
        /// unsigned 64-bit.
        /// </summary>
        private Brimeto.Types.TS32 offset;
        /// <summary>
        /// Each TU64 field is written and read as its own value; none of them is derived from the
        /// others in this class.
        /// </summary>
        private Brimeto.Types.TU64 cropLeft;
        private Brimeto.Types.TU64 cropTop;
        private Brimeto.Types.TU64 cropWidth;
        private Brimeto.Types.TU64 cropHeight;
        private Brimeto.Types.TU64 outputWidth;

        #endregion
        #region Func::SetCropAndScaleConfiguration
        /// <summary>
        /// Shared with SetCropAndScaleConfigurationResponse.CommandId.
        /// </summary>
        public const byte CommandId = 0x0c;    //(12)
        /// <summary>
        /// Construction
        /// </summary>
        public SetCropAndScaleConfigurationRequest()
        {
            // The parameterless form again starts from CameraId.IllegalCameraId.
            this.camera = CameraId.IllegalCameraId;
            this.offset = new Brimeto.Types.TS32(0);
            // Defaults as assigned: cropLeft 1, cropTop 0, cropWidth 0, cropHeight 640,
            // outputWidth 480; a caller that needs other values must set each property.
            this.cropLeft = new Brimeto.Types.TU64(1ul);
            this.cropTop = new Brimeto.Types.TU64(0ul);
            this.cropWidth = new Brimeto.Types.TU64(0ul);
            this.cropHeight = new Brimeto.Types.TU64(640ul);
            this.outputWidth = new Brimeto.Types.TU64(480ul);

        }
        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="param1">CameraId</param>
        /// <param name="param2">TS32</param>
        /// <param name="param3">TU64</param>
        /// <param name="param4">TU64</param>
        /// <param name="param5">TU64</param>
        /// <param name="param6">TU64</param>
        /// <param name="param7">TU64</param>
        public SetCropAndScaleConfigurationRequest(Brimeto.Sally.CameraS.CameraId @param1, Brimeto.Types.TS32 @param2, Brimeto.Types.TU64 @param3, Brimeto.Types.TU64 @param4, Brimeto.Types.TU64 @param5, Brimeto.Types.TU64 @param6, Brimeto.Types.TU64 @param7)
        {
            // param1 through param7 map to the fields in wire order, from camera through
            // outputWidth.
            this.camera = @param1;
            this.offset = @param2;
            this.cropLeft = @param3;
            this.cropTop = @param4;
            this.cropWidth = @param5;
            this.cropHeight = @param6;
            this.outputWidth = @param7;

        }

        #region 公有属性
        public Brimeto.Sally.CameraS.CameraId Camera
        {
            get
            {
                return this.camera;
            }
            set
            {
                this.camera = value;
            }
        }
        /// <summary>
        /// No field in this request is validated against the others; for example, nothing compares
        /// the crop fields with outputWidth.
        /// </summary>
        public Brimeto.Types.TS32 Offset
        {
            get
            {
                return this.offset;
            }
            set
            {
                this.offset = value;
            }
        }
        public Brimeto.Types.TU64 CropLeft
        {
            get
            {
                return this.cropLeft;
            }
            set
            {
                this.cropLeft = value;
            }
        }
        public Brimeto.Types.TU64 CropTop
        {
            get
            {
                return this.cropTop;
            }
            set
            {
                this.cropTop = value;
            }
        }
        public Brimeto.Types.TU64 CropWidth
        {
            get
            {
                return this.cropWidth;
            }
            set
            {
                this.cropWidth = value;
            }
        }
        public Brimeto.Types.TU64 CropHeight
        {
            get
            {
                return this.cropHeight;
            }
            set
            {
                this.cropHeight = value;
            }
        }
        public Brimeto.Types.TU64 OutputWidth
        {
            get
            {
                return this.outputWidth;
            }
            set
            {
                this.outputWidth = value;
            }
        }
        #endregion

        #region override DeviceRequest property
        /// <summary>
        /// Always false, in line with the other requests.
        /// </summary>
        [DefaultValue(false)]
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
                return CommandId;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetCropAndScaleConfiguration";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        /// <summary>
        /// Zero default timeout, the same as the other messages.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return new TU16(0);
            }
        }
        #endregion

        #region override DeviceValueType interface
        /// <summary>
        /// The TS32 offset is written right after the camera and before the four crop values and
        /// outputWidth; ParseBinaryStream depends on this exact sequence.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum helper writes the camera first, and the parse side reads it back with
                // ReadEnum.
                TrblSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.CameraId>(this.camera, writer);
                this.offset.ToBinaryStream(writer);
                this.cropLeft.ToBinaryStream(writer);
                this.cropTop.ToBinaryStream(writer);
                this.cropWidth.ToBinaryStream(writer);
                this.cropHeight.ToBinaryStream(writer);
                this.outputWidth.ToBinaryStream(writer);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads seven values positionally; a truncated stream throws at the first missing value,
        /// and the fields before it keep the values already read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.camera = (Brimeto.Sally.CameraS.CameraId)TrblSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader);
                Globals.UnPack<Brimeto.Types.TS32>(reader, out this.offset);
                Globals.UnPack<Brimeto.Types.TU64>(reader, out this.cropLeft);
                Globals.UnPack<Brimeto.Types.TU64>(reader, out this.cropTop);
                Globals.UnPack<Brimeto.Types.TU64>(reader, out this.cropWidth);
                Globals.UnPack<Brimeto.Types.TU64>(reader, out this.cropHeight);
                Globals.UnPack<Brimeto.Types.TU64>(reader, out this.outputWidth);

                // Set only once outputWidth, the last field, has been read.
                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Recorded before the exception propagates to the caller.
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// Empty acknowledgement for SetCropAndScaleConfigurationRequest.
    /// </summary>
    [ResponseAttribute()]
    class SetCropAndScaleConfigurationResponse:DeviceResponse<SetCropAndScaleConfigurationResponse>
    {
        #region 成员变量
        #endregion
        #region Func::SetCropAndScaleConfiguration
        /// <summary>
        /// Must equal SetCropAndScaleConfigurationRequest.CommandId.
        /// </summary>
        public const byte CommandId = 0x0c;    //(12)
        /// <summary>
        /// Construction
        /// </summary>
        public SetCropAndScaleConfigurationResponse()
        {
        }
        #region override DeviceRequest property
        [DefaultValue(false)]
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
                return CommandId;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetCropAndScaleConfiguration";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 51;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return new TU16(0);
            }
        }
        #endregion

        #region override DeviceValueType interface
        /// <summary>
        /// No payload is written for this response.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Consumes nothing from reader and marks the response parsed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
        #endregion

    }
}
