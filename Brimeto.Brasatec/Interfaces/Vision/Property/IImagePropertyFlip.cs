using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// Whether an image is flipped.
    /// </summary>
    public interface IImagePropertyFlip : IImagingProperty
    {
        /// <summary>
        /// Gets the flip type.
        /// </summary>
        FlipType FlipType { get; }
    }
}
