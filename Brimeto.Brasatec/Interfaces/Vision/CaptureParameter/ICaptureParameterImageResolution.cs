using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the resolution of a captured image.
    /// </summary>
    public interface ICaptureParameterImageResolution : IImageCaptureParameter
    {
        /// <summary>
        /// Gets the supported resolutions.
        /// </summary>
        IEnumerable<Resolution> ListSupportedResolutions();

        /// <summary>
        /// Checks if a resolution is supported.
        /// </summary>
        bool IsSupported(Resolution imageResolution);

        /// <summary>
        /// Gets or sets the resolution.
        /// </summary>
        Resolution Resolution { get; set; }
    }
}
