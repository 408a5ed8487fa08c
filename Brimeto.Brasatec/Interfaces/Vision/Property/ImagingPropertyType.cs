/*
 * Holds the shared imaging property keys that ICamera takes for its property lookups. Each key is
 * a typed instance: its argument names the property interface that the typed GetProperty returns,
 * and its name string is its ToString text. Neither class overrides Equals, so keys compare by
 * reference and every static field is a distinct key. The keys cover camera identity, calibration
 * data, image settings, intrinsic and extrinsic geometry, distance and zoom.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    public class ImagingPropertyType
    {
        /// <summary>
        /// SerialNumber and CameraID use ICameraImageProperty interfaces, like the other
        /// camera-level keys, while the image-level keys below use IImageProperty interfaces.
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertySerialNumber> SerialNumber =
            new ImagingPropertyType<ICameraImagePropertySerialNumber>("SerialNumber");

        public static readonly ImagingPropertyType<ICameraImagePropertyCameraId> CameraID =
            new ImagingPropertyType<ICameraImagePropertyCameraId>("CameraID");

        public static readonly ImagingPropertyType<ICameraImagePropertyOrientation> Orientation =
            new ImagingPropertyType<ICameraImagePropertyOrientation>("Orientation");

        /// <summary>
        /// Name strings may contain spaces, and ToString returns them unchanged, for example
        /// "Calibration date".
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyCalibrationDate> CalibrationDate =
            new ImagingPropertyType<ICameraImagePropertyCalibrationDate>("Calibration date");

        public static readonly ImagingPropertyType<ICameraImagePropertyCalibration> Calibration =
            new ImagingPropertyType<ICameraImagePropertyCalibration>("Calibration");

        public static readonly ImagingPropertyType<ICameraImagePropertyLens> Lens =
            new ImagingPropertyType<ICameraImagePropertyLens>("Lens");

        /// <summary>
        /// From here on, the keys use IImageProperty interfaces, starting with image settings:
        /// JPEG, aperture, exposure, flip and white balance.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyJpegSettings> JpegSettings =
            new ImagingPropertyType<IImagePropertyJpegSettings>("Jpeg Settings");

        public static readonly ImagingPropertyType<IImagePropertyAperture> Aperture =
            new ImagingPropertyType<IImagePropertyAperture>("Aperture");

        public static readonly ImagingPropertyType<IImagePropertyExposure> Exposure =
            new ImagingPropertyType<IImagePropertyExposure>("Exposure");

        public static readonly ImagingPropertyType<IImagePropertyFlip> Flip =
            new ImagingPropertyType<IImagePropertyFlip>("Flip");

        public static readonly ImagingPropertyType<IImagePropertyWhiteBalance> WhiteBalance =
            new ImagingPropertyType<IImagePropertyWhiteBalance>("White Balance");

        public static readonly ImagingPropertyType<IImagePropertyExposureCompensation> ExposureCompensation =
            new ImagingPropertyType<IImagePropertyExposureCompensation>("Exposure Compensation");

        /// <summary>
        /// Intrinsic, Distortion and IntrinsicImage all have interface names that start with
        /// IImagePropertyIntrinsic.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyIntrinsic> Intrinsic =
            new ImagingPropertyType<IImagePropertyIntrinsic>("Intrinsic");

        public static readonly ImagingPropertyType<IImagePropertyIntrinsicDistortion> Distortion =
            new ImagingPropertyType<IImagePropertyIntrinsicDistortion>("Distortion");

        public static readonly ImagingPropertyType<IImagePropertyIntrinsicImage> IntrinsicImage =
            new ImagingPropertyType<IImagePropertyIntrinsicImage>("Intrinsic Image");

        public static readonly ImagingPropertyType<IImagePropertyCameraSpecs> CameraSpecs =
            new ImagingPropertyType<IImagePropertyCameraSpecs>("Camera Specs");

        /// <summary>
        /// Each extrinsic key names one frame relative to another: camera to telescope, telescope
        /// to instrument, and Edm to telescope.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope> CameraRelativeToTelescope =
            new ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope>(
                "Camera Relative To Telescope");

        public static readonly ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument> TelescopeRelativeToInstrument =
            new ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument>(
                "Telescope Relative To Instrument");

        public static readonly ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope> EdmRelativeToTelescope =
            new ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope>("Edm Relative To Telescope");

        public static readonly ImagingPropertyType<IImagePropertySlopeDistance> SlopeDistance =
            new ImagingPropertyType<IImagePropertySlopeDistance>("Slope Distance");

        /// <summary>
        /// Digital and optical zoom steps are separate keys, each with its own interface.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyDigitalZoomStep> DigitalZoomStep =
            new ImagingPropertyType<IImagePropertyDigitalZoomStep>("Digital Zoom Step");

        public static readonly ImagingPropertyType<IImagePropertyOpticalZoomStep> OpticalZoomStep =
            new ImagingPropertyType<IImagePropertyOpticalZoomStep>("Optical Zoom Step");

        /// <summary>
        /// Has the same type argument as CameraRelativeToTelescope, so the typed GetProperty
        /// returns the same interface for both. It is still a separate instance with its own name,
        /// so the two keys are not equal under default reference equality.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope> RelativeToTelescope =
           new ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope>(
               "Relative to telescope");
    }
}
