#region

using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision {
    /// <summary>
    /// To set the type of image format and if required its associated quality for an image or panoramic capture
    /// operation of the image grabber device.
    /// </summary>
    public class CaptureParameterImageFormat : ICaptureParameterImageFormat {

        private readonly double defaultQuality;
        private readonly IEnumerable<ImageFormatType> supportedImageFormats;
        private IImageFormat imageFormat;

        /// <summary>
        /// To set the type of image format and if required its associated quality for an image or panoramic 
        /// capture operation.
        /// </summary>
        /// <param name="supportedFormats">List of supported image format types.</param>
        /// <param name="defaultQuality">Default image quality setting.</param>
        public CaptureParameterImageFormat(IEnumerable<ImageFormatType> supportedFormats, double defaultQuality) {
            this.supportedImageFormats = supportedFormats;
            this.defaultQuality = defaultQuality;
            // The first supported type becomes the initial format, so an empty list makes First()
            // throw, and an unknown type makes CreateImageFormat throw.
            imageFormat = CreateImageFormat(supportedImageFormats.First());
        }

        /// <summary>
        /// Returns the list of all image format types.
        /// </summary>
        /// <returns>List of image format types.</returns>
        public IEnumerable<ImageFormatType> ListSupportedImageFormatTypes() {
            return supportedImageFormats;
        }

        /// <summary>
        /// Returns, if the format is supported.
        /// </summary>
        /// <param name="imageFormatType">Image Format Type.</param>
        /// <returns>True if the format is supported.</returns>
        public bool IsSupported(ImageFormatType imageFormatType) {
            return ListSupportedImageFormatTypes().Contains(imageFormatType);
        }

        /// <summary>
        /// Returns a new image format object corresponding to the requested ImageFormatType.
        /// </summary>
        /// <param name="type">Requested ImageFormatType.</param>
        /// <returns>The new image format object.</returns>
        public IImageFormat CreateImageFormat(ImageFormatType type) {
            // Only Jpeg takes a quality, and it always gets the default one; Raw and Tiff need no
            // quality.
            if (type == ImageFormatType.Jpeg) {
                return new ImageFormatJpeg(defaultQuality);
            } else if (type == ImageFormatType.Raw || type == ImageFormatType.TiffRgb) {
                return new ImageFormatBasic(type);
            } else {
                throw new ArgumentException("Unsupported Image format type.", "type");
            }
        }


        /// <summary>
        /// Gets or sets the image format to used.
        /// </summary>
        public IImageFormat ImageFormat {
            get {
                return imageFormat;
            }
            set {
                // The setter stores any format, null included, without checking it against the
                // supported types.
                imageFormat = value;
            }
        }

        /// <summary>
        /// Returns the type of the capture parameter.
        /// </summary>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.ImageFormat; }
        }
    }
}
