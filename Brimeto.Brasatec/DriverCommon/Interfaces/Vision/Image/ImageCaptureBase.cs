/*
 * Image capture base class. It adds a pixel width and height, fixed at construction, to the
 * property capture it extends. It reports CaptureType.ImageCapture and leaves the image data
 * stream and its format to derived classes.
 */
using System.Collections.Generic;
using System.IO;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    public abstract class ImageCaptureBase : ImagePropertyCaptureBase, IImageCapture
    {
        public int Width { get; private set; }

        public int Height { get; private set; }

        /// <summary>
        /// The base constructor runs first, recording the timestamp and copying the properties.
        /// </summary>
        protected ImageCaptureBase(int width, int height, IEnumerable<IImagingProperty> cameraProperties) : base(cameraProperties)
        {
            Height = height;
            Width = width;
        }

        public override CaptureType CaptureType
        {
            get { return CaptureType.ImageCapture; }
        }

        public abstract Stream Stream { get; }

        public abstract ImageFormatType Format { get; }
    }
}
