// Enums of the generated App.Variables messages, with the members their callers use.
namespace App.Variables
{
    /// <summary>
    /// Active target kind of GetActiveTargetResponse.
    /// </summary>
    internal enum ActiveTargetKind : byte
    {
        None = 0,
        b = 1,
        c = 2
    }

    /// <summary>
    /// Flags of a firmware bank.
    /// </summary>
    internal enum BankFlagSet : byte
    {
    }

    /// <summary>
    /// Kind of a firmware bank.
    /// </summary>
    internal enum BankKind : byte
    {
        Default = 0
    }

    /// <summary>
    /// State of a firmware bank.
    /// </summary>
    internal enum BankState : byte
    {
    }

    /// <summary>
    /// Mode of StartBounceRequest.
    /// </summary>
    internal enum BounceMode : byte
    {
        Default = 0
    }

    /// <summary>
    /// Kind of a running task or saved parameter record.
    /// </summary>
    internal enum CameraStateKind : byte
    {
        A = 0,
        B = 1,
        C = 2,
        D = 3,
        E = 4,
        F = 5,
        G = 6,
        H = 7,
        I = 8,
        J = 9,
        K = 10
    }

    /// <summary>
    /// Mode of the tilt calibration request.
    /// </summary>
    internal enum CameraDefaults : byte
    {
        c = 0
    }

    /// <summary>
    /// Mode of SetCameraTransformModeRequest.
    /// </summary>
    internal enum CameraTransformMode : byte
    {
        a = 0,
        Update = 1
    }

    /// <summary>
    /// Camera focus configuration SallnicusTotalStation.ConfigureCamera applies.
    /// </summary>
    internal enum CaptureConfig : byte
    {
        Manual = 0,
        Pinpoint = 1
    }

    /// <summary>
    /// Kind of CloseRequest.
    /// </summary>
    internal enum CloseKind : byte
    {
    }

    /// <summary>
    /// How a scan ended, as ScanComplete events and ReportError carry it.
    /// </summary>
    internal enum ConnectionMode : byte
    {
        Type_0 = 0,
        a = 1,
        b = 2,
        Secondary = 3,
        Succeeded = 4,
        Cancelled = 5,
        Failed = 6
    }

    /// <summary>
    /// Mode of DeviceModeValue, as the prism target requests carry it.
    /// </summary>
    internal enum DeviceMode : byte
    {
        NotSet = 0,
        a = 1,
        b = 2
    }

    /// <summary>
    /// State of DeviceStateValue.
    /// </summary>
    internal enum DeviceState : byte
    {
        NotSet = 0,
        a = 1,
        b = 2
    }

    /// <summary>
    /// Exposure method of SetExposureSettingsRequest.
    /// </summary>
    internal enum ExposureMode : byte
    {
        Illegal = 0
    }

    /// <summary>
    /// Reason of BounceFailureEvent.
    /// </summary>
    internal enum FailureReason : byte
    {
    }

    /// <summary>
    /// Status of BounceFailureEvent.
    /// </summary>
    internal enum FailureStatus : byte
    {
    }

    /// <summary>
    /// Frame kind of panorama and scan frames.
    /// </summary>
    internal enum FrameKind : byte
    {
        a = 0,
        b = 1,
        c = 2
    }

    /// <summary>
    /// Mode of the panorama frame requests.
    /// </summary>
    internal enum FrameMode : byte
    {
    }

    /// <summary>
    /// Option of the panorama and scan frame requests.
    /// </summary>
    internal enum FrameOption : byte
    {
        Default = 0,
        a = 1,
        b = 2
    }

    /// <summary>
    /// Method of the gravity variable.
    /// </summary>
    internal enum GravityMethod : byte
    {
    }

    /// <summary>
    /// Mode of SetImageOrientationMode.
    /// </summary>
    internal enum ImageOrientationMode : byte
    {
        DefaultUp = 0
    }

    /// <summary>
    /// Instrument status of ImStatusEvent2.
    /// </summary>
    internal enum ImStatus : byte
    {
        a = 0
    }

    /// <summary>
    /// Capabilities an SX-series instrument may report; XnpCameraSensor adds an interface for each one
    /// supported. Their capability ids are not known from any caller.
    /// </summary>
    internal enum InstrumentFeature : ushort
    {
        Servo = 0,
        Tilt = 1,
        Pressure = 2,
        TargetAiming = 3,
        PrismTarget = 4,
        ActiveTarget = 5,
        Scanning = 6,
        OverviewCamera = 7,
        TelescopeCamera = 8,
        PanoramaCamera = 9,
        SecondCamera = 10,
        StatusLight = 11,
        WifiConfiguration = 12
    }

    /// <summary>
    /// Mode of the instrument status requests.
    /// </summary>
    internal enum InstrumentStatusMode : byte
    {
        d = 0
    }

    /// <summary>
    /// Lock state of the tilt compensation.
    /// </summary>
    internal enum LockState : byte
    {
        a = 0,
        b = 1
    }

    /// <summary>
    /// Measurement mode of the measurement requests.
    /// </summary>
    internal enum MeasureMode : byte
    {
        b = 0,
        c = 1
    }

    /// <summary>
    /// Mode of SetMeasureModeRequest.
    /// </summary>
    internal enum MeasureMode2 : byte
    {
        a = 0
    }

    /// <summary>
    /// Background mode of the instrument.
    /// </summary>
    internal enum ModeKind2 : byte
    {
        RealTime = 0,
        FullBackground = 1
    }

    /// <summary>
    /// Operating mode of OperatingModeValue.
    /// </summary>
    internal enum OperatingMode : byte
    {
        Unknown = 0
    }

    /// <summary>
    /// Target illumination and status light mode: a off, b on, c blinking.
    /// </summary>
    internal enum OperatingMode2 : byte
    {
        a = 0,
        b = 1,
        c = 2,
        On = b,
        Off = a,
        Lsd = c
    }

    /// <summary>
    /// Mode of DataOutputEvent.
    /// </summary>
    internal enum OutputMode : byte
    {
        a = 0
    }

    /// <summary>
    /// Port mode of the transfer messages.
    /// </summary>
    internal enum PortMode : byte
    {
    }

    /// <summary>
    /// Power mode of PowerStateRecord.
    /// </summary>
    internal enum PowerMode : byte
    {
        b = 0
    }

    /// <summary>
    /// Mode of ReceiverSettings.
    /// </summary>
    internal enum ReceiverMode : byte
    {
        a = 0
    }

    /// <summary>
    /// Mode of XfcCommandBase.
    /// </summary>
    internal enum RequestMode : byte
    {
        Default = 0
    }

    /// <summary>
    /// Reset mode of PowerStateRecord.
    /// </summary>
    internal enum ResetMode : byte
    {
        a = 0
    }

    /// <summary>
    /// State of GetRunStatus.
    /// </summary>
    internal enum RunState : byte
    {
    }

    /// <summary>
    /// Resolution setting of the scan requests.
    /// </summary>
    internal enum ScanDefaults : byte
    {
        Default = 0
    }

    /// <summary>
    /// Resolution preset of the scan requests.
    /// </summary>
    internal enum ScanResolutionPreset : byte
    {
        Low = 0,
        Medium = 1,
        High = 2,
        Cube = 3
    }

    /// <summary>
    /// Status of the ScanComplete events.
    /// </summary>
    internal enum ScanStatus : byte
    {
        a = 0
    }

    /// <summary>
    /// Status of SearchCompleteEvent.
    /// </summary>
    internal enum SearchStatus : byte
    {
    }

    /// <summary>
    /// Selection of ModeSettingValue and OperatingModeValue.
    /// </summary>
    internal enum SelectionMode : byte
    {
        Off = 0,
        a = 1
    }

    /// <summary>
    /// Strategy of the shutter variable.
    /// </summary>
    internal enum ShutterStrategy : byte
    {
    }

    /// <summary>
    /// Category of GetStatusResponse.
    /// </summary>
    internal enum StatusCategory : byte
    {
        NONE = 0
    }

    /// <summary>
    /// Status flags of GetStatusResponse and QuerySubControllerResponse.
    /// </summary>
    internal enum StatusFlags : byte
    {
        NONE = 0,
        invalid = 1
    }

    /// <summary>
    /// Tracking status kind.
    /// </summary>
    internal enum StatusKind : byte
    {
        Type_0 = 0,
        a = 1,
        c = 2
    }

    /// <summary>
    /// Mode of StepperMoveRequest.
    /// </summary>
    internal enum StepperMoveMode : byte
    {
    }

    /// <summary>
    /// Storage of the file requests.
    /// </summary>
    internal enum StorageTarget : byte
    {
        STORAGE_INFOR = 0
    }

    /// <summary>
    /// Stream kind of the transfer messages.
    /// </summary>
    internal enum StreamKind : byte
    {
        SpOnly = 0
    }

    /// <summary>
    /// Sub-pixel algorithm.
    /// </summary>
    internal enum SubPixelAlgorithmKind : byte
    {
        a = 0
    }

    /// <summary>
    /// SurePoint mode.
    /// </summary>
    internal enum SurePointMode : byte
    {
    }

    /// <summary>
    /// Source of SyncTimeRecord.
    /// </summary>
    internal enum SyncSource : byte
    {
    }

    /// <summary>
    /// Measure state of the target.
    /// </summary>
    internal enum TargetMeasureState : byte
    {
        Unknown = 0,
        a = 1,
        b = 2,
        c = 3,
        d = 4,
        e = 5,
        f = 6
    }

    /// <summary>
    /// Target mode.
    /// </summary>
    internal enum TargetModeType : byte
    {
        Default = 0
    }

    /// <summary>
    /// Source of the tilt offset.
    /// </summary>
    internal enum TiltOffsetSource : byte
    {
    }

    /// <summary>
    /// Tilt status of StatusRecord2.
    /// </summary>
    internal enum TiltStatus : byte
    {
        Unknown = 0,
        a = 1,
        b = 2,
        c = 3,
        d = 4,
        e = 5
    }

    /// <summary>
    /// Tracker mode.
    /// </summary>
    internal enum TrackerModeType : byte
    {
        Default = 0
    }

    /// <summary>
    /// Tracking mode of the laser records.
    /// </summary>
    internal enum TrackingMode2 : byte
    {
        Unknown = 0,
        a = 1
    }

    /// <summary>
    /// Tracking mode of the tracker.
    /// </summary>
    internal enum TrackingMode3 : byte
    {
        b = 0,
        c = 1,
        d = 2
    }

    /// <summary>
    /// State of GetActiveTracking.
    /// </summary>
    internal enum TrackingState2 : byte
    {
        a = 0
    }

    /// <summary>
    /// Mode of TelescopeToInstrumentTransformEvent.
    /// </summary>
    internal enum TransformMode : byte
    {
        None = 0
    }

    /// <summary>
    /// Mode of the camera debug variable.
    /// </summary>
    internal enum VariableMode : byte
    {
        FocusOnInfinity = 0
    }

    /// <summary>
    /// State of the camera debug variable.
    /// </summary>
    internal enum VariableState : byte
    {
        None = 0
    }

    /// <summary>
    /// White balance method of SetWhiteBalanceSettingsRequest.
    /// </summary>
    internal enum WhiteBalanceMode : byte
    {
        Default = 0,
        Illegal = 1
    }

    /// <summary>
    /// White balance of the capture and video requests.
    /// </summary>
    internal enum WhiteBalanceMode2 : byte
    {
        a = 0,
        AUTOMATIC = 1,
        SUNLIGHT = 2,
        CLOUDY = 3,
        HALOGEN = 4,
        FLUORESCENT = 5,
        Auto = AUTOMATIC
    }

    /// <summary>
    /// Kind of DebugRequest.
    /// </summary>
    internal enum afo : byte
    {
        none = 0
    }

    /// <summary>
    /// Kind of StabilityTestRequest.
    /// </summary>
    internal enum afp : byte
    {
        none = 0
    }
}
