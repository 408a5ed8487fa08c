/*
 * Provides camera images through an instrument-backed sensor. It advertises four capture parameter
 * types, builds a default parameter for each, and performs captures. A capture runs between
 * CommandBegin and CommandEnd on the sensor. CommandEnd sits in a finally block, so it runs even
 * when the instrument throws. IsSupported and CreateCaptureParameter both rely on the list from
 * ListSupportedCaptureParameterTypes. A type added there without a matching switch case would fall
 * into the default branch and get an image format parameter.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace App.Variables
{
    internal class CameraImageSource : CameraFeatureImageBase
    {
        /// <summary>
        /// Supplies the Instrument that captures and reads focus and aperture, plus the command
        /// bracketing around a capture.
        /// </summary>
        private readonly XnpCameraSensor cameraControlVisionSXSeries;
        /// <summary>
        /// Supplies CameraInfo for instrument calls, the Properties copied into each result, and
        /// the resolutions offered by the resolution parameter.
        /// </summary>
        private readonly ImagingCameraBase cameraInfoVisionSXSeries;

        public CameraImageSource(XnpCameraSensor cameraControlVisionSXSeries, ImagingCameraBase cameraInfoVisionSXSeries)
        {
            this.cameraControlVisionSXSeries = cameraControlVisionSXSeries;
            this.cameraInfoVisionSXSeries = cameraInfoVisionSXSeries;
        }

        /// <summary>
        /// IsSupported re-enumerates this iterator on every call, so this list is the single place
        /// that defines support.
        /// </summary>
        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            yield return CaptureParameterType.ImageResolution;
            yield return CaptureParameterType.WhiteBalance;
            yield return CaptureParameterType.Brightness;
            yield return CaptureParameterType.ImageFormat;
        }

        protected override ICapture CaptureImageInternal(IEnumerable<IImageCaptureParameter> captureParameters)
        {
            ComplexRecord capturePointOfView;
            System.IO.Stream bitmap;
            this.cameraControlVisionSXSeries.CommandBegin("CaptureImage");
            ICapture captureResult;
            try
            {
                // Materialised once because the parameters are filtered three times below.
                var parameters = captureParameters.ToArray();
                // Only parameters implementing ICaptureParameter reach the instrument; the point
                // of view comes back through the out argument and is stored in the result.
                bitmap = this.cameraControlVisionSXSeries.Instrument.CaptureFeature(parameters.OfType<ICaptureParameter>().ToArray(), this.cameraInfoVisionSXSeries.CameraInfo, out capturePointOfView);
                var captureImageResolutionParam = parameters.OfType<ICaptureParameterImageResolution>().SingleOrDefault();
                var whiteBalanceParam = parameters.OfType<ICaptureParameterWhiteBalance>().SingleOrDefault();
                // With no white balance parameter, the result reports Daylight, the mode the
                // capture was taken with. Two or more white balance or resolution parameters make
                // SingleOrDefault throw.
                var whatteBallanceType = whiteBalanceParam == null ? WhiteBalanceType.Daylight : whiteBalanceParam.WhiteBalanceType;
                // Focus is read after the capture, inside the command bracket, so it belongs to
                // the same command as the image.
                var focus = this.cameraControlVisionSXSeries.Instrument.GetFocus(this.cameraInfoVisionSXSeries.CameraInfo);
                captureResult = new CapturedImage(
                    /*imageFormat:*/ ImageFormatType.Raw,
                    /*bitmap:*/      bitmap,
                    /*whatteBallanceType:*/      whatteBallanceType,
                    /*focalLengt:*/  capturePointOfView,
                    /*properties:*/  cameraInfoVisionSXSeries.Properties,
                    /*cameraAperture:*/  cameraControlVisionSXSeries.Instrument.GetAperture(),
                    /*focus:*/       focus,
                    /*shutterSpeed:*/0
                    );
            }
            finally
            {
                // Runs on success and on failure, so a throwing capture never leaves the command
                // open.
                this.cameraControlVisionSXSeries.CommandEnd();
            }
            return captureResult;
        }

        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            if (!IsSupported(type))
            {
                throw new System.ArgumentException("Unsupported capture parameter type.", "type");
            }

            switch (type)
            {
                case CaptureParameterType.ImageResolution:
                    // First throws on an empty resolution list; otherwise the first supported
                    // resolution is the default.
                    return new CaptureParameterImageResolution(cameraInfoVisionSXSeries.SupportedResolutions, cameraInfoVisionSXSeries.SupportedResolutions.First());
                case CaptureParameterType.WhiteBalance:
                    // The types the instrument maps to its white balance modes; daylight is what
                    // a capture without this parameter uses.
                    return new CaptureParameterWhiteBalance(new[] { WhiteBalanceType.Automatic, WhiteBalanceType.Daylight, WhiteBalanceType.Cloudy, WhiteBalanceType.LightBulb, WhiteBalanceType.Fluorescent }, WhiteBalanceType.Daylight);
                case CaptureParameterType.Brightness:
                    // CameraConfiguration accepts -10 to 10.
                    return new CaptureParameterBrightness(-10, 10, 0);
                default:
                    // Given the guard above, only ImageFormat reaches here; Raw is the only
                    // offered format, matching the format every capture reports.
                    return new CaptureParameterImageFormat(new[] { ImageFormatType.Raw }, 100);
            }
        }

        public override bool IsSupported(CaptureParameterType captureParameterType)
        {
            // A linear search over the four yielded types.
            return ListSupportedCaptureParameterTypes().Contains(captureParameterType);
        }
    }
}
