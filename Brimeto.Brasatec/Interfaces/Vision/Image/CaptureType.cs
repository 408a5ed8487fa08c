namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// This enum contains the kinds of capture, <see cref="ICapture.CaptureType"/>.
    /// </summary>
    public enum CaptureType
    {
        /// <summary>
        /// An image with its properties, <see cref="IImageCapture"/>.
        /// </summary>
        ImageCapture,

        /// <summary>
        /// Properties only, <see cref="IImagePropertyCapture"/>.
        /// </summary>
        PropertyCapture,
    }
}
