namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the brightness.
    /// </summary>
    public interface ICaptureParameterBrightness : IImageCaptureParameter, IVideoCaptureParameter
    {
        /// <summary>
        /// Gets the minimum of the brightness.
        /// </summary>
        int MinBrightness { get; }

        /// <summary>
        /// Gets the maximum of the brightness.
        /// </summary>
        int MaxBrightness { get; }

        /// <summary>
        /// Gets or sets the brightness, between <see cref="MinBrightness"/> and <see cref="MaxBrightness"/>.
        /// </summary>
        int Brightness { get; set; }
    }
}
