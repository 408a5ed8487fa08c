using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The white balance of an image.
    /// </summary>
    public interface IImagePropertyWhiteBalance : IImagingProperty
    {
        /// <summary>
        /// Gets the white balance type.
        /// </summary>
        WhiteBalanceType WhiteBalanceType { get; }
    }
}
