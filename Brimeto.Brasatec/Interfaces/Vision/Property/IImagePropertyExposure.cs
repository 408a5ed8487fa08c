using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The exposure of an image.
    /// </summary>
    public interface IImagePropertyExposure : IImagingProperty
    {
        /// <summary>
        /// Gets the exposure.
        /// </summary>
        IExposure Exposure { get; }
    }
}
