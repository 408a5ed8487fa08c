// Stand-in for Brimeto.Sil.SpatialImageProvider.SpatialImageFactory of the outside spatial image
// library: builds the geometry of an image from the image properties a driver attaches to it.
using Brimeto.Sil.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Sil.SpatialImageProvider
{
    public static class SpatialImageFactory
    {
        /// <summary>
        /// Only <paramref name="intrinsic"/> is required. A missing pose counts as none (the camera
        /// on the telescope axis, the telescope level at horizontal angle 0); a missing distortion as
        /// none; a missing image crop as the whole sensor; a missing distance meter pose as the
        /// telescope axis. The camera specs are not needed, the intrinsics being in pixels.
        /// </summary>
        public static ISpatialImage CreateSpatialImage(
            IImagePropertyIntrinsic intrinsic,
            IImagePropertyExtrinsicCameraRelativeToTelescope cameraToTelescope,
            IImagePropertyIntrinsicDistortion distortion,
            IImagePropertyExtrinsicTelescopeRelativeToInstrument telescopeToInstrument,
            IImagePropertyCameraSpecs cameraSpecs,
            IImagePropertyIntrinsicImage intrinsicImage,
            IImagePropertyExtrinsicEdmRelativeToTelescope edmToTelescope)
        {
            return new SpatialImage(intrinsic, cameraToTelescope, distortion, telescopeToInstrument, intrinsicImage, edmToTelescope);
        }
    }
}
