namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the image window the brightness is measured in; all values are normalized to 0 .. 1.
    /// </summary>
    public interface ICaptureParameterBrightnessReferenceWindow : IImageCaptureParameter, IVideoCaptureParameter
    {
        /// <summary>
        /// Gets or sets the column of the window center.
        /// </summary>
        double NormalizedCenterColumn { get; set; }

        /// <summary>
        /// Gets or sets the row of the window center.
        /// </summary>
        double NormalizedCenterRow { get; set; }

        /// <summary>
        /// Gets or sets the size of the window.
        /// </summary>
        double NormalizedWindowSize { get; set; }
    }
}
