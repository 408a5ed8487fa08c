namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The specification of the camera sensor.
    /// </summary>
    public interface IImagePropertyCameraSpecs : IImagingProperty
    {
        /// <summary>
        /// Gets the pixel size.
        /// </summary>
        double PixelSize { get; }
    }
}
