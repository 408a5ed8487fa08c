namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// The format of a captured image, <see cref="CaptureParameter.ICaptureParameterImageFormat"/>.
    /// </summary>
    public interface IImageFormat
    {
        /// <summary>
        /// Gets the type of the format.
        /// </summary>
        ImageFormatType FormatType { get; }
    }
}
