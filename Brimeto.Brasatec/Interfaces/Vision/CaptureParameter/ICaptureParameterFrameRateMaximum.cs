using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the maximum frame rate of a video.
    /// </summary>
    public interface ICaptureParameterFrameRateMaximum : IVideoCaptureParameter
    {
        /// <summary>
        /// Gets the supported frame rates.
        /// </summary>
        IEnumerable<FrameRate> ListSupportedFrameRates();

        /// <summary>
        /// Checks if a frame rate is supported.
        /// </summary>
        bool IsSupported(FrameRate frameRate);

        /// <summary>
        /// Gets or sets the maximum frame rate.
        /// </summary>
        FrameRate FrameRateMaximum { get; set; }
    }
}
