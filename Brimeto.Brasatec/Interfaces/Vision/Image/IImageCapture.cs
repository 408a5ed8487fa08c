using System.IO;

namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// A captured image with its imaging properties.
    /// </summary>
    public interface IImageCapture : IImagePropertyCapture
    {
        /// <summary>
        /// Gets the width of the image in pixels.
        /// </summary>
        int Width { get; }

        /// <summary>
        /// Gets the height of the image in pixels.
        /// </summary>
        int Height { get; }

        /// <summary>
        /// Gets the image data.
        /// </summary>
        Stream Stream { get; }

        /// <summary>
        /// Gets the format of the image data.
        /// </summary>
        ImageFormatType Format { get; }
    }
}
