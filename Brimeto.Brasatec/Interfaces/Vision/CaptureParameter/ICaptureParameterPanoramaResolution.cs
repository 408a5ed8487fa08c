using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the resolution of a panorama.
    /// </summary>
    public interface ICaptureParameterPanoramaResolution : IPanoramicCaptureParameter
    {
        /// <summary>
        /// Gets the supported resolutions.
        /// </summary>
        IEnumerable<PanoramaResolution> ListSupportedResolutions();

        /// <summary>
        /// Checks if a resolution is supported.
        /// </summary>
        bool IsSupported(PanoramaResolution resolution);

        /// <summary>
        /// Gets or sets the resolution.
        /// </summary>
        PanoramaResolution Resolution { get; set; }
    }
}
