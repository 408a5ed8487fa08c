namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The slope distance to the target of an image.
    /// </summary>
    public interface IImagePropertySlopeDistance : IImagingProperty
    {
        /// <summary>
        /// Gets the slope distance.
        /// </summary>
        double SlopeDistance { get; }
    }
}
