using System.Collections.Generic;
using System.IO;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace App.Variables
{
    /// <summary>
    /// An image or video frame read from the instrument, with the camera's properties plus its white
    /// balance and aperture. The instrument does not report the image size.
    /// </summary>
    internal class CapturedImage : ImageCaptureBase
    {
        private readonly ImageFormatType format;
        private readonly Stream stream;

        public CapturedImage(ImageFormatType format, Stream stream, WhiteBalanceType whiteBalance, ComplexRecord pointOfView, IEnumerable<IImagingProperty> properties, double aperture, int focus, int shutterSpeed)
            : base(0, 0, properties)
        {
            this.format = format;
            this.stream = stream;
            PointOfView = pointOfView;
            Focus = focus;
            ShutterSpeed = shutterSpeed;
            AddProperty(new ImagePropertyWhiteBalance(whiteBalance));
            AddProperty(new ImagePropertyAperture(aperture));
        }

        public override Stream Stream
        {
            get { return stream; }
        }

        public override ImageFormatType Format
        {
            get { return format; }
        }

        /// <summary>
        /// Header record the instrument sent with the image.
        /// </summary>
        public ComplexRecord PointOfView { get; private set; }

        /// <summary>
        /// Focus stepper position when the image was taken.
        /// </summary>
        public int Focus { get; private set; }

        public int ShutterSpeed { get; private set; }
    }
}
