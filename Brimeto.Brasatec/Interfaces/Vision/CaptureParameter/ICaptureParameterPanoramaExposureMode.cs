using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the exposure mode of a panorama.
    /// </summary>
    public interface ICaptureParameterPanoramaExposureMode : IPanoramicCaptureParameter
    {
        /// <summary>
        /// Gets the supported exposure modes.
        /// </summary>
        IEnumerable<PanoramaExposureMode> ListSupportedExposureModes();

        /// <summary>
        /// Checks if an exposure mode is supported.
        /// </summary>
        bool IsSupported(PanoramaExposureMode exposureMode);

        /// <summary>
        /// Gets or sets the exposure mode.
        /// </summary>
        PanoramaExposureMode ExposureMode { get; set; }
    }
}
