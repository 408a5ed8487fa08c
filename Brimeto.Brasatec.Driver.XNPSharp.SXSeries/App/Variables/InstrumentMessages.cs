using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    // Messages the driver sends whose generated classes are not in this part. Their function ids are
    // not known from any caller; they take free ids of their interface. Payloads hold what the
    // callers set and read, written and read in field order.

    /// <summary>
    /// Request for function 46 (GetInstrumentLimitsV2) on interface 14.
    /// GetInstrumentLimitsV2Response2 is the reply.
    /// </summary>
    [Request]
    internal class QueryPacket : DeviceRequest<QueryPacket>
    {
        public override byte Func_Id { get { return 46; } }

        public override string Func_Name { get { return "GetInstrumentLimitsV2"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Request for function 35 (GetTiltOffset) on interface 14.
    /// The reply carries the tilt offset.
    /// </summary>
    [Request]
    internal class PositionRequest : DeviceRequest<PositionRequest>
    {
        public override byte Func_Id { get { return 35; } }

        public override string Func_Name { get { return "GetTiltOffset"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Response for function 35 (GetTiltOffset) on interface 14.
    /// The reply carries the tilt offset.
    /// </summary>
    [Response]
    internal class PositionResponse : DeviceResponse<PositionResponse>
    {
        private TwoPointValue offset = new TwoPointValue();

        public PositionResponse()
        {
        }

        public PositionResponse(TwoPointValue offset)
        {
            this.offset = offset;
        }

        public TwoPointValue Offset { get { return offset; } set { offset = value; } }

        public override byte Func_Id { get { return 35; } }

        public override string Func_Name { get { return "GetTiltOffset"; } }

        public override byte Func_InterfaceId { get { return 14; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            offset.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TwoPointValue>(reader, out offset);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Request for function 36 (GetTrackerCollimation) on interface 14.
    /// The reply carries the tracker collimation error.
    /// </summary>
    [Request]
    internal class RawAnglesRequest : DeviceRequest<RawAnglesRequest>
    {
        public override byte Func_Id { get { return 36; } }

        public override string Func_Name { get { return "GetTrackerCollimation"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Response for function 36 (GetTrackerCollimation) on interface 14.
    /// The reply carries the tracker collimation error.
    /// </summary>
    [Response]
    internal class RawAnglesResponse : DeviceResponse<RawAnglesResponse>
    {
        private TwoPointValue error = new TwoPointValue();

        public RawAnglesResponse()
        {
        }

        public RawAnglesResponse(TwoPointValue error)
        {
            this.error = error;
        }

        public TwoPointValue Error { get { return error; } set { error = value; } }

        public override byte Func_Id { get { return 36; } }

        public override string Func_Name { get { return "GetTrackerCollimation"; } }

        public override byte Func_InterfaceId { get { return 14; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            error.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TwoPointValue>(reader, out error);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Request for function 37 (CalibrateTilt) on interface 14.
    /// TiltCalibrationCompleteEvent2 follows when the calibration ends.
    /// </summary>
    [Request]
    internal class MeasureRequest3 : DeviceRequest<MeasureRequest3>
    {
        private CameraDefaults mode;

        public MeasureRequest3()
        {
        }

        public MeasureRequest3(CameraDefaults mode)
        {
            this.mode = mode;
        }

        public CameraDefaults Mode { get { return mode; } set { mode = value; } }

        public override byte Func_Id { get { return 37; } }

        public override string Func_Name { get { return "CalibrateTilt"; } }

        public override byte Func_InterfaceId { get { return 14; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            TrblSerializeRoot.WriteEnum<CameraDefaults>(mode, writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            mode = TrblSerializeRoot.ReadEnum<CameraDefaults>(reader);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Response for function 37 (CalibrateTilt) on interface 14.
    /// The reply to MeasureRequest3.
    /// </summary>
    [Response]
    internal class MeasureResponse3 : DeviceResponse<MeasureResponse3>
    {
        public override byte Func_Id { get { return 37; } }

        public override string Func_Name { get { return "CalibrateTilt"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Request for function 39 (StartTrackerCollimationCalc) on interface 14.
    /// TrackerCollimationErrorCalcComplete follows with the result.
    /// </summary>
    [Request]
    internal class StatusRequest2 : DeviceRequest<StatusRequest2>
    {
        public override byte Func_Id { get { return 39; } }

        public override string Func_Name { get { return "StartTrackerCollimationCalc"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Response for function 39 (StartTrackerCollimationCalc) on interface 14.
    /// The reply to StatusRequest2.
    /// </summary>
    [Response]
    internal class StatusResponse2 : DeviceResponse<StatusResponse2>
    {
        public override byte Func_Id { get { return 39; } }

        public override string Func_Name { get { return "StartTrackerCollimationCalc"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Request for function 40 (Cancel) on interface 14.
    /// Cancels the operation in progress.
    /// </summary>
    [Request]
    internal class CancelRequest : DeviceRequest<CancelRequest>
    {
        public override byte Func_Id { get { return 40; } }

        public override string Func_Name { get { return "Cancel"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Response for function 40 (Cancel) on interface 14.
    /// The reply to CancelRequest.
    /// </summary>
    [Response]
    internal class CancelResponse : DeviceResponse<CancelResponse>
    {
        public override byte Func_Id { get { return 40; } }

        public override string Func_Name { get { return "Cancel"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Request for function 41 (SetTrackerCollimation) on interface 14.
    /// Applies a tracker collimation correction.
    /// </summary>
    [Request]
    internal class ModeRequest : DeviceRequest<ModeRequest>
    {
        private D64Twin mode = new D64Twin();

        public ModeRequest()
        {
        }

        public ModeRequest(D64Twin mode)
        {
            this.mode = mode;
        }

        public D64Twin Mode { get { return mode; } set { mode = value; } }

        public override byte Func_Id { get { return 41; } }

        public override string Func_Name { get { return "SetTrackerCollimation"; } }

        public override byte Func_InterfaceId { get { return 14; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            mode.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<D64Twin>(reader, out mode);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Response for function 41 (SetTrackerCollimation) on interface 14.
    /// The reply to ModeRequest.
    /// </summary>
    [Response]
    internal class ModeResponse : DeviceResponse<ModeResponse>
    {
        public override byte Func_Id { get { return 41; } }

        public override string Func_Name { get { return "SetTrackerCollimation"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Request for function 42 (GetCollimation) on interface 14.
    /// The reply carries the collimation errors.
    /// </summary>
    [Request]
    internal class CollimationRequest : DeviceRequest<CollimationRequest>
    {
        public override byte Func_Id { get { return 42; } }

        public override string Func_Name { get { return "GetCollimation"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Response for function 42 (GetCollimation) on interface 14.
    /// The reply carries the collimation errors.
    /// </summary>
    [Response]
    internal class CollimationResponse : DeviceResponse<CollimationResponse>
    {
        private TD64 first = new TD64();
        private TD64 second = new TD64();

        public CollimationResponse()
        {
        }

        public CollimationResponse(TD64 first, TD64 second)
        {
            this.first = first;
            this.second = second;
        }

        public TD64 First { get { return first; } set { first = value; } }
        public TD64 Second { get { return second; } set { second = value; } }

        public override byte Func_Id { get { return 42; } }

        public override string Func_Name { get { return "GetCollimation"; } }

        public override byte Func_InterfaceId { get { return 14; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            first.ToBinaryStream(writer);
            second.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TD64>(reader, out first);
            Globals.UnPack<TD64>(reader, out second);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Request for function 43 (SetPointing) on interface 14.
    /// Points the instrument to the given angles.
    /// </summary>
    [Request]
    internal class PointingRequest : DeviceRequest<PointingRequest>
    {
        private TD64 horizontal = new TD64();
        private TD64 vertical = new TD64();

        public PointingRequest()
        {
        }

        public PointingRequest(TD64 horizontal, TD64 vertical)
        {
            this.horizontal = horizontal;
            this.vertical = vertical;
        }

        public TD64 Horizontal { get { return horizontal; } set { horizontal = value; } }
        public TD64 Vertical { get { return vertical; } set { vertical = value; } }

        public override byte Func_Id { get { return 43; } }

        public override string Func_Name { get { return "SetPointing"; } }

        public override byte Func_InterfaceId { get { return 14; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            horizontal.ToBinaryStream(writer);
            vertical.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TD64>(reader, out horizontal);
            Globals.UnPack<TD64>(reader, out vertical);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Response for function 43 (SetPointing) on interface 14.
    /// The reply to PointingRequest.
    /// </summary>
    [Response]
    internal class PointingResponse : DeviceResponse<PointingResponse>
    {
        public override byte Func_Id { get { return 43; } }

        public override string Func_Name { get { return "SetPointing"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Request for function 44 (SetBackgroundMode) on interface 14.
    /// Switches the instrument between real-time and background work.
    /// </summary>
    [Request]
    internal class ModeCommand : DeviceRequest<ModeCommand>
    {
        private ModeKind2 mode;

        public ModeCommand()
        {
        }

        public ModeCommand(ModeKind2 mode)
        {
            this.mode = mode;
        }

        public ModeKind2 Mode { get { return mode; } set { mode = value; } }

        public override byte Func_Id { get { return 44; } }

        public override string Func_Name { get { return "SetBackgroundMode"; } }

        public override byte Func_InterfaceId { get { return 14; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            TrblSerializeRoot.WriteEnum<ModeKind2>(mode, writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            mode = TrblSerializeRoot.ReadEnum<ModeKind2>(reader);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Response for function 44 (SetBackgroundMode) on interface 14.
    /// The reply to ModeCommand.
    /// </summary>
    [Response]
    internal class ModeCommandResponse : DeviceResponse<ModeCommandResponse>
    {
        public override byte Func_Id { get { return 44; } }

        public override string Func_Name { get { return "SetBackgroundMode"; } }

        public override byte Func_InterfaceId { get { return 14; } }
    }

    /// <summary>
    /// Request for function 24 (GetHeightOffset) on interface 27.
    /// The reply carries the camera height offset.
    /// </summary>
    [Request]
    internal class HeightOffsetRequest : DeviceRequest<HeightOffsetRequest>
    {
        public override byte Func_Id { get { return 24; } }

        public override string Func_Name { get { return "GetHeightOffset"; } }

        public override byte Func_InterfaceId { get { return 27; } }
    }

    /// <summary>
    /// Response for function 24 (GetHeightOffset) on interface 27.
    /// The reply carries the camera height offset.
    /// </summary>
    [Response]
    internal class HeightOffsetResponse : DeviceResponse<HeightOffsetResponse>
    {
        private TD64 heightOffset = new TD64();

        public HeightOffsetResponse()
        {
        }

        public HeightOffsetResponse(TD64 heightOffset)
        {
            this.heightOffset = heightOffset;
        }

        public TD64 HeightOffset { get { return heightOffset; } set { heightOffset = value; } }

        public override byte Func_Id { get { return 24; } }

        public override string Func_Name { get { return "GetHeightOffset"; } }

        public override byte Func_InterfaceId { get { return 27; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            heightOffset.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TD64>(reader, out heightOffset);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Request for function 25 (SetOffsets) on interface 27.
    /// Sets the camera collimation offsets.
    /// </summary>
    [Request]
    internal class SetOffsetsRequest : DeviceRequest<SetOffsetsRequest>
    {
        private TD64 first = new TD64();
        private TD64 second = new TD64();

        public SetOffsetsRequest()
        {
        }

        public SetOffsetsRequest(TD64 first, TD64 second)
        {
            this.first = first;
            this.second = second;
        }

        public TD64 First { get { return first; } set { first = value; } }
        public TD64 Second { get { return second; } set { second = value; } }

        public override byte Func_Id { get { return 25; } }

        public override string Func_Name { get { return "SetOffsets"; } }

        public override byte Func_InterfaceId { get { return 27; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            first.ToBinaryStream(writer);
            second.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TD64>(reader, out first);
            Globals.UnPack<TD64>(reader, out second);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Response for function 25 (SetOffsets) on interface 27.
    /// The reply to SetOffsetsRequest.
    /// </summary>
    [Response]
    internal class SetOffsetsResponse : DeviceResponse<SetOffsetsResponse>
    {
        public override byte Func_Id { get { return 25; } }

        public override string Func_Name { get { return "SetOffsets"; } }

        public override byte Func_InterfaceId { get { return 27; } }
    }

    /// <summary>
    /// Request for function 4 (GetMotorPosition) on interface 22.
    /// The reply carries the focus stepper position.
    /// </summary>
    [Request]
    internal class RequestGetMotorPosition : DeviceRequest<RequestGetMotorPosition>
    {
        public override byte Func_Id { get { return 4; } }

        public override string Func_Name { get { return "GetMotorPosition"; } }

        public override byte Func_InterfaceId { get { return 22; } }
    }

    /// <summary>
    /// Response for function 4 (GetMotorPosition) on interface 22.
    /// The reply carries the focus stepper position.
    /// </summary>
    [Response]
    internal class ResponseGetMotorPosition : DeviceResponse<ResponseGetMotorPosition>
    {
        private TU16 currentPosition = new TU16();

        public ResponseGetMotorPosition()
        {
        }

        public ResponseGetMotorPosition(TU16 currentPosition)
        {
            this.currentPosition = currentPosition;
        }

        public TU16 CurrentPosition { get { return currentPosition; } set { currentPosition = value; } }

        public override byte Func_Id { get { return 4; } }

        public override string Func_Name { get { return "GetMotorPosition"; } }

        public override byte Func_InterfaceId { get { return 22; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            currentPosition.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TU16>(reader, out currentPosition);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Request for function 5 (GetStepperLimits) on interface 22.
    /// The reply carries the focus stepper range.
    /// </summary>
    [Request]
    internal class RequestGetStepperLimits : DeviceRequest<RequestGetStepperLimits>
    {
        public override byte Func_Id { get { return 5; } }

        public override string Func_Name { get { return "GetStepperLimits"; } }

        public override byte Func_InterfaceId { get { return 22; } }
    }

    /// <summary>
    /// Response for function 5 (GetStepperLimits) on interface 22.
    /// The reply carries the focus stepper range.
    /// </summary>
    [Response]
    internal class ResponseGetStepperLimits : DeviceResponse<ResponseGetStepperLimits>
    {
        private TU16 minStepperPosition = new TU16();
        private TU16 maxStepperPosition = new TU16();

        public ResponseGetStepperLimits()
        {
        }

        public ResponseGetStepperLimits(TU16 minStepperPosition, TU16 maxStepperPosition)
        {
            this.minStepperPosition = minStepperPosition;
            this.maxStepperPosition = maxStepperPosition;
        }

        public TU16 MinStepperPosition { get { return minStepperPosition; } set { minStepperPosition = value; } }
        public TU16 MaxStepperPosition { get { return maxStepperPosition; } set { maxStepperPosition = value; } }

        public override byte Func_Id { get { return 5; } }

        public override string Func_Name { get { return "GetStepperLimits"; } }

        public override byte Func_InterfaceId { get { return 22; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            minStepperPosition.ToBinaryStream(writer);
            maxStepperPosition.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TU16>(reader, out minStepperPosition);
            Globals.UnPack<TU16>(reader, out maxStepperPosition);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Request for function 6 (GetCurrentStepperDistance) on interface 22.
    /// The reply carries the focus distance of the stepper position.
    /// </summary>
    [Request]
    internal class RequestGetCurrentStepperDistance : DeviceRequest<RequestGetCurrentStepperDistance>
    {
        private TU16 position = new TU16();

        public RequestGetCurrentStepperDistance()
        {
        }

        public RequestGetCurrentStepperDistance(TU16 position)
        {
            this.position = position;
        }

        public TU16 Position { get { return position; } set { position = value; } }

        public override byte Func_Id { get { return 6; } }

        public override string Func_Name { get { return "GetCurrentStepperDistance"; } }

        public override byte Func_InterfaceId { get { return 22; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            position.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TU16>(reader, out position);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Response for function 6 (GetCurrentStepperDistance) on interface 22.
    /// The reply carries the focus distance of the stepper position.
    /// </summary>
    [Response]
    internal class ResponseGetCurrentStepperDistance : DeviceResponse<ResponseGetCurrentStepperDistance>
    {
        private TD64 distance = new TD64();

        public ResponseGetCurrentStepperDistance()
        {
        }

        public ResponseGetCurrentStepperDistance(TD64 distance)
        {
            this.distance = distance;
        }

        public TD64 Distance { get { return distance; } set { distance = value; } }

        public override byte Func_Id { get { return 6; } }

        public override string Func_Name { get { return "GetCurrentStepperDistance"; } }

        public override byte Func_InterfaceId { get { return 22; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            distance.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TD64>(reader, out distance);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Request for function 7 (SetCameraCommand) on interface 22.
    /// Sets the focus configuration of the camera.
    /// </summary>
    [Request]
    internal class RequestCameraCommand : DeviceRequest<RequestCameraCommand>
    {
        private CaptureConfig config;

        public RequestCameraCommand()
        {
        }

        public RequestCameraCommand(CaptureConfig config)
        {
            this.config = config;
        }

        public CaptureConfig Config { get { return config; } set { config = value; } }

        public override byte Func_Id { get { return 7; } }

        public override string Func_Name { get { return "SetCameraCommand"; } }

        public override byte Func_InterfaceId { get { return 22; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            TrblSerializeRoot.WriteEnum<CaptureConfig>(config, writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            config = TrblSerializeRoot.ReadEnum<CaptureConfig>(reader);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Response for function 7 (SetCameraCommand) on interface 22.
    /// The reply to RequestCameraCommand.
    /// </summary>
    [Response]
    internal class ResponseCameraCommand : DeviceResponse<ResponseCameraCommand>
    {
        public override byte Func_Id { get { return 7; } }

        public override string Func_Name { get { return "SetCameraCommand"; } }

        public override byte Func_InterfaceId { get { return 22; } }
    }

    /// <summary>
    /// Request for function 8 (SetFocusMotorData) on interface 22.
    /// Stores the auto focus offsets of the two focus motors.
    /// </summary>
    [Request]
    internal class SetFocusMotorDataRequest : DeviceRequest<SetFocusMotorDataRequest>
    {
        private TD64 removableMotorFocus = new TD64();
        private TD64 motorFocus = new TD64();

        public SetFocusMotorDataRequest()
        {
        }

        public SetFocusMotorDataRequest(TD64 removableMotorFocus, TD64 motorFocus)
        {
            this.removableMotorFocus = removableMotorFocus;
            this.motorFocus = motorFocus;
        }

        public TD64 RemovableMotorFocus { get { return removableMotorFocus; } set { removableMotorFocus = value; } }
        public TD64 MotorFocus { get { return motorFocus; } set { motorFocus = value; } }

        public override byte Func_Id { get { return 8; } }

        public override string Func_Name { get { return "SetFocusMotorData"; } }

        public override byte Func_InterfaceId { get { return 22; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            removableMotorFocus.ToBinaryStream(writer);
            motorFocus.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TD64>(reader, out removableMotorFocus);
            Globals.UnPack<TD64>(reader, out motorFocus);
            Parsed = ParsedStatus.Parsed;
        }
    }

    /// <summary>
    /// Response for function 8 (SetFocusMotorData) on interface 22.
    /// The reply to SetFocusMotorDataRequest.
    /// </summary>
    [Response]
    internal class SetFocusMotorDataResponse : DeviceResponse<SetFocusMotorDataResponse>
    {
        public override byte Func_Id { get { return 8; } }

        public override string Func_Name { get { return "SetFocusMotorData"; } }

        public override byte Func_InterfaceId { get { return 22; } }
    }
}
