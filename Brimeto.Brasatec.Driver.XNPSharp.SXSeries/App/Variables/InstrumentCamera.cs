using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace App.Variables
{
    /// <summary>
    /// One camera of the instrument: image and video on every camera, focus on the cameras of the
    /// camera device (not the plummet camera), panorama on the panorama camera.
    /// </summary>
    internal class InstrumentCamera : ImagingCameraBase
    {
        /// <summary>
        /// Video is always set. Focus is null only for the plummet camera, and Panorama is null for
        /// every camera but the panorama camera.
        /// </summary>
        internal readonly CameraVideoFeature Video;

        internal readonly CameraFocusFeature Focus;

        internal readonly PanoramaCamera Panorama;

        public InstrumentCamera(XnpCameraSensor instrument, CameraInformation cameraInformation)
            : base(instrument, cameraInformation)
        {
            Video = new CameraVideoFeature(instrument, this);
            // Every camera other than Plummet gets focus, including the panorama camera.
            if (cameraInformation != CameraInformation.Plummet)
            {
                Focus = new CameraFocusFeature(instrument, this);
            }

            if (cameraInformation == CameraInformation.Panorama)
            {
                // The panorama camera offers exactly three resolutions: Low, Medium and High.
                Panorama = new PanoramaCamera(instrument, this, new[] { PanoramaResolution.Low, PanoramaResolution.Medium, PanoramaResolution.High });
            }
        }

        /// <summary>
        /// Every camera reports the same two resolutions, high before low. Each read builds a new
        /// enumeration.
        /// </summary>
        public override IEnumerable<Resolution> SupportedResolutions
        {
            get
            {
                yield return DriverConstants.HighResolution;
                yield return DriverConstants.LowResolution;
            }
        }

        /// <summary>
        /// Only features that exist are yielded, so callers never get a null entry. The order is
        /// image, video, focus, panorama.
        /// </summary>
        protected override IEnumerable<ICameraFeature> Features
        {
            get
            {
                yield return FeatureImage;
                yield return Video;
                if (Focus != null)
                {
                    yield return Focus;
                }

                if (Panorama != null)
                {
                    yield return Panorama;
                }
            }
        }
    }
}
