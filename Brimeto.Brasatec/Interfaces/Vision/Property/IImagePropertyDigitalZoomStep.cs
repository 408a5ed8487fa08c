namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The digital zoom step of an image.
    /// </summary>
    public interface IImagePropertyDigitalZoomStep : IImagingProperty
    {
        /// <summary>
        /// Gets the zoom step.
        /// </summary>
        int ZoomStep { get; }
    }
}
