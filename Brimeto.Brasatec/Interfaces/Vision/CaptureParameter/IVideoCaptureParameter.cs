namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A capture parameter that applies to a video, <see cref="Camera.ICameraFeatureVideo"/>.
    /// </summary>
    public interface IVideoCaptureParameter : ICaptureParameter
    {
    }
}
