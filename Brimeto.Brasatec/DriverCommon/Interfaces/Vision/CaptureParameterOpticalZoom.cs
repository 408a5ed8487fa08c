#region

using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision {
    /// <summary>
    /// To set the zoom step for an image or video capture operation of the image grabber device.
    /// </summary>
    public class CaptureParameterOpticalZoom : ICaptureParameterOpticalZoom {

        private readonly double[] magnifications;
        private int zoomStep;

        /// <summary>
        /// Constructs the capture parameter model.
        /// </summary>
        /// <param name="magnifications">Magnification factors for the different zoom steps.</param>
        /// <param name="zoomStep">Number of zoom step.</param>
        public CaptureParameterOpticalZoom(double[] magnifications, int zoomStep) {
            this.magnifications = magnifications;
            // The step is stored as given, with no check against NumberOfSteps.
            this.ZoomStep = zoomStep;
        }

        /// <summary>
        /// Returns the type of the capture parameter.
        /// </summary>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.OpticalZoom; }
        }

        /// <summary>
        /// Gets the number of supported zoom steps.
        /// </summary>
        public int NumberOfSteps {
            // With a null array this throws NullReferenceException.
            get { return magnifications.Length; }
        }

        /// <summary>
        /// Gets or set the zoom step to use.
        /// </summary>
        public int ZoomStep {
            get {
                return zoomStep;
            }
            set {
                zoomStep = value;
            }
        }

        /// <summary>
        /// Returns the magnification factor corresponding to the requested zoom step.
        /// </summary>
        /// <param name="zoomStep">The zoom step.</param>
        /// <returns>the magnification factor.</returns>
        public double GetMagnification(int zoomStep) {
            // Zoom steps start at 1, so step 1 reads magnifications[0]; step 0 or a step above
            // NumberOfSteps throws IndexOutOfRangeException.
            return magnifications[zoomStep - 1];
        }

    }
}
