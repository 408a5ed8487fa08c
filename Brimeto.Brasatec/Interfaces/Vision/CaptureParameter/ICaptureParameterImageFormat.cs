using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the format of a captured image.
    /// </summary>
    public interface ICaptureParameterImageFormat : IImageCaptureParameter
    {
        /// <summary>
        /// Gets the supported image format types.
        /// </summary>
        IEnumerable<ImageFormatType> ListSupportedImageFormatTypes();

        /// <summary>
        /// Checks if an image format type is supported.
        /// </summary>
        bool IsSupported(ImageFormatType imageFormatType);

        /// <summary>
        /// Creates an image format of a type.
        /// </summary>
        IImageFormat CreateImageFormat(ImageFormatType type);

        /// <summary>
        /// Gets or sets the image format.
        /// </summary>
        IImageFormat ImageFormat { get; set; }
    }
}
