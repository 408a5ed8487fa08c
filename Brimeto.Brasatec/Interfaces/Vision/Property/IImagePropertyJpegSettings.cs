namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The JPEG settings of an image.
    /// </summary>
    public interface IImagePropertyJpegSettings : IImagingProperty
    {
        /// <summary>
        /// Gets the quality, from 0 to 1.
        /// </summary>
        double Quality { get; }
    }
}
