namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The exposure compensation of an image.
    /// </summary>
    public interface IImagePropertyExposureCompensation : IImagingProperty
    {
        /// <summary>
        /// Gets the exposure value.
        /// </summary>
        double ExposureValue { get; }
    }
}
