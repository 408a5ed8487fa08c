// Camera enums of the CameraS protocol interface (27), with the members their callers use.
namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Camera of an SX-series instrument; IllegalCameraId marks none.
    /// </summary>
    internal enum CameraId : byte
    {
        IllegalCameraId = 0,
        TeleCamera = 1,
        MeasureCamera = 2,
        OverviewCamera = 3,
        PanoramaCamera = 4,
        PlummetCamera = 5,
        BundleCam = 6
    }

    /// <summary>
    /// Mode of CameraSettings.
    /// </summary>
    internal enum CameraMode : byte
    {
        a = 0
    }

    /// <summary>
    /// How an image was captured.
    /// </summary>
    internal enum CaptureMode : byte
    {
        a = 0,
        Video = 1
    }

    /// <summary>
    /// Kind of a requested video frame.
    /// </summary>
    internal enum FrameKind2 : byte
    {
        Default = 0,
        a = 1,
        Full = 2
    }

    /// <summary>
    /// Rotation of SetImageRotationRequest.
    /// </summary>
    internal enum ImageRotation : byte
    {
        Default = 0
    }
}
