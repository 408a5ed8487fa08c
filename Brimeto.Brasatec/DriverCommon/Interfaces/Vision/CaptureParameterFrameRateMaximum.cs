#region

using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Video;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision {
    /// <summary>
    /// To set the maximum frame rate for an video capture operation of the image grabber device.
    /// </summary>
    public class CaptureParameterFrameRateMaximum : ICaptureParameterFrameRateMaximum {

        private readonly IEnumerable<FrameRate> supportedFrameRates;

        private FrameRate currentFrameRate;

        /// <summary>
        /// To set a frame rate for video capture operation setting.
        /// </summary>
        /// <param name="supportedFrameRates">List of supported frame rates.</param>
        /// <param name="defaultFrameRate">Default frame rate.</param>
        public CaptureParameterFrameRateMaximum(IEnumerable<FrameRate> supportedFrameRates, FrameRate defaultFrameRate) {
            // The default rate is not checked with IsSupported, so it may be a rate that the
            // setter would refuse.
            this.supportedFrameRates = supportedFrameRates;
            this.currentFrameRate = defaultFrameRate;
        }

        /// <summary>
        /// List of supported frame rates.
        /// </summary>
        /// <returns>List of supported frame rates as an enumerable.</returns>
        public IEnumerable<FrameRate> ListSupportedFrameRates() {
            return supportedFrameRates;
        }

        /// <summary>
        /// Check if a frame rate is supported
        /// </summary>
        /// <param name="frameRate">Frame rate to check</param>
        /// <returns>True if supported.</returns>
        public bool IsSupported(FrameRate frameRate) {
            // Contains uses the default equality of FrameRate, and an empty list makes every rate
            // unsupported.
            return ListSupportedFrameRates().Contains(frameRate);
        }

        /// <summary>
        /// Gets or sets the current frame rate.
        /// </summary>
        /// <exception cref="NotSupportedException">If trying to set an unsupported frame rate.</exception>
        public FrameRate FrameRateMaximum {
            get {
                return currentFrameRate;
            }
            set {
                // An unsupported rate throws and leaves the current rate as it was.
                if (!IsSupported(value)) {
                    throw new NotSupportedException("Unsupported framerate.");
                }
                currentFrameRate = value;
            }
        }

        /// <summary>
        /// Returns the type of the capture parameter.
        /// </summary>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.FrameRateMaximum; }
        }
    }
}
