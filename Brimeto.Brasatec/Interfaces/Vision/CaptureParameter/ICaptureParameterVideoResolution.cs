using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the resolution of a video.
    /// </summary>
    public interface ICaptureParameterVideoResolution : IVideoCaptureParameter
    {
        /// <summary>
        /// Gets the supported resolutions.
        /// </summary>
        IEnumerable<Resolution> ListSupportedResolutions();

        /// <summary>
        /// Checks if a resolution is supported.
        /// </summary>
        bool IsSupported(Resolution videoResolution);

        /// <summary>
        /// Gets or sets the resolution.
        /// </summary>
        Resolution Resolution { get; set; }
    }
}
