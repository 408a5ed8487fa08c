namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A capture parameter that applies to capturing an image, <see cref="Camera.ICameraFeatureImage"/>.
    /// </summary>
    public interface IImageCaptureParameter : ICaptureParameter
    {
    }
}
