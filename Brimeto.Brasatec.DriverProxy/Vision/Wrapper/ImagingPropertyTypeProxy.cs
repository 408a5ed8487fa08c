using System;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// Distinguishes the information available in the <see cref="Brimeto.Brasatec.Interfaces.Vision.IImagingProperty"/>.
    /// </summary>
    public enum ImagingPropertyTypeProxy
    {
        /// <summary> identifies the serial number of the camera. The property type is <see cref="int"/></summary>
        IPT_SerialNumber,
        /// <summary> identifies the product ID. The property type is <see cref="Tuple{String, String}"/> <!-- Item1=ManufacturerName Item2=ProductName --></summary>
        IPT_CameraID,
        /// <summary> identifies the camera orientation. The property type is <see cref="Brimeto.Brasatec.Interfaces.Vision.Orientation"/></summary>
        IPT_Orientation,
        /// <summary> identifies the date of the camera calibration. The property type is <see cref="DateTime"/></summary>
        IPT_CalibrationDate,
        /// <summary> identifies whether auto calibration is enabled in the camera head. The property type is <see cref="bool"/></summary>
        IPT_Calibration,
        /// <summary> corresponds to the lens geometry. The property type is <see cref="Brimeto.Brasatec.Interfaces.Vision.ILensType"/></summary>
        IPT_Lens,
        /// <summary> corresponds to the compression of the image, where a higher value increases the compression. The property type is <see cref="double"/></summary>
        IPT_JpegSettings,
        /// <summary> indicates the measurement of the effective aperture of the lens. The property type is <see cref="double"/></summary>
        IPT_Aperture,
        /// <summary> specifies the exposure. The property type is <see cref="Brimeto.Brasatec.Interfaces.Vision.ExposureList"/></summary>
        IPT_Exposure,
        /// <summary> corresponds to image flipping. The property type is <see cref="Brimeto.Brasatec.Interfaces.Vision.Flip"/></summary>
        IPT_Flip,
        /// <summary> corresponds to the white balance. The property type is <see cref="Brimeto.Brasatec.Interfaces.Vision.WhiteBalance"/></summary>
        IPT_WhiteBalance,
        /// <summary> corresponds to the exposure compensation. The property type is <see cref="Brimeto.Brasatec.Interfaces.Vision.ExposureCompensation"/></summary>
        IPT_ExposureCompensation,
        /// <summary> corresponds to the intrinsic parameters. The property type is <see cref="Brimeto.Brasatec.Interfaces.Vision.IIntrinsic"/></summary>
        IPT_Intrinsic,
        /// <summary> corresponds to the distortion parameters. The property type is <see cref="Brimeto.Brasatec.Interfaces.Vision.IDistortion"/></summary>
        IPT_Distortion,
        /// <summary> corresponds to the intrinsic parameters of the image. The property type is <see cref="Brimeto.Brasatec.Interfaces.Vision.IIntrinsicImage"/></summary>
        IPT_IntrinsicImage,
        /// <summary> contains the maximum resolutionWidth and resolutionHeight. The property type is <see cref="Tuple{Int32, Int32}"/> <!-- Item1=resolutionWidth Item2=resolutionHeight --></summary>
        IPT_CameraSpecs,
        /// <summary> indicates the position of the camera relative to the telescope. The property type is <see cref="Brimeto.Brasatec.Geometry3d.Transform"/></summary>
        IPT_CameraRelativeToTelescope,
        /// <summary> indicates the position of the telescope relative to the instrument. The property type is <see cref="Brimeto.Brasatec.Geometry3d.Transform"/></summary>
        IPT_TelescopeRelativeToInstrument,
        /// <summary> indicates the position of the EDM radial origin relative to the telescope. The property type is <see cref="Brimeto.Brasatec.Geometry3d.Transform"/></summary>
        IPT_EdmRelativeToTelescope,
        /// <summary> indicates the slope distance. The property type is <see cref="double"/></summary>
        IPT_SlopeDistance,
        /// <summary> corresponds to the digital zoom. The property type is <see cref="Brimeto.Brasatec.Interfaces.Vision.DigitalZoomType"/></summary>
        IPT_DigitalZoomStep,

        /// <summary> 
        /// corresponds to the optical zoom
        /// <remarks>
        /// This type is only available with the AcU and MT1000 instruments.
        /// The property type is <see cref="Brimeto.Brasatec.Interfaces.Vision.OpticalZoomType"/>
        /// </remarks>
        /// </summary>
        IPT_OpticalZoomStep,
    }
}
