namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The optical zoom step of an image.
    /// </summary>
    public interface IImagePropertyOpticalZoomStep : IImagingProperty
    {
        /// <summary>
        /// Gets the zoom step.
        /// </summary>
        int ZoomStep { get; }
    }
}
