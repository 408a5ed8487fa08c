namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The aperture of an image.
    /// </summary>
    public interface IImagePropertyAperture : IImagingProperty
    {
        /// <summary>
        /// Gets the focal number.
        /// </summary>
        double FocalNumber { get; }
    }
}
