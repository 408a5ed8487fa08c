namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// The JPEG image format.
    /// </summary>
    public interface IImageFormatJpeg : IImageFormat
    {
        /// <summary>
        /// Gets or sets the quality, from 0 to 1.
        /// </summary>
        double Quality { get; set; }
    }
}
