#region

using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision {
    /// <summary>
    /// To set the resolution for an image capture operation of the image grabber device.
    /// </summary>
    public class CaptureParameterImageResolution : ICaptureParameterImageResolution {

        private readonly IEnumerable<Resolution> supportedResolutions;
        private Resolution imageResolution;

        /// <summary>
        /// Constructs the image resolution model.
        /// </summary>
        /// <param name="supportedResolutions">List of supported resolutions.</param>
        /// <param name="defaultResolution">Default resolution.</param>
        public CaptureParameterImageResolution(IEnumerable<Resolution> supportedResolutions, Resolution defaultResolution) {
            this.supportedResolutions = supportedResolutions;
            // The default goes through the setter, which does not check it against the supported
            // list.
            this.Resolution = defaultResolution;
        }

        /// <summary>
        /// Returns the list of all image resolutions.
        /// </summary>
        /// <returns>List of resolutions.</returns>
        public IEnumerable<Resolution> ListSupportedResolutions() {
            return supportedResolutions;
        }

        /// <summary>
        /// Returns, if the resolution is supported.
        /// </summary>
        /// <param name="imageResolution">ImageResolution</param>
        /// <returns>True if the resolution is supported.</returns>
        public bool IsSupported(Resolution imageResolution) {
            // Contains uses the default equality of Resolution, and an empty list makes every
            // resolution unsupported.
            return ListSupportedResolutions().Contains(imageResolution);
        }

        /// <summary>
        /// Gets or sets the image resolution used for image capture operations
        /// </summary>
        public Resolution Resolution {
            get {
                return imageResolution;
            }
            set {
                imageResolution = value;
            }
        }

        /// <summary>
        /// Returns the type of the capture parameter.
        /// </summary>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.ImageResolution; }
        }
    }
}
