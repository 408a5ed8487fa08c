namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// The exposure of an image, <see cref="Property.IImagePropertyExposure"/>.
    /// </summary>
    public interface IExposure
    {
        /// <summary>
        /// Gets the kind of exposure.
        /// </summary>
        ExposureType ExposureType { get; }
    }
}
