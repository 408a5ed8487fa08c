/*
 * Exposes a camera's pixel size as a double under the CameraSpecs tag.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// The class implements both the image-property and the camera-property interface, so one
    /// instance can be passed wherever either is expected.
    /// </summary>
    public class ImagePropertyCameraSpecs : IImagePropertyCameraSpecs, ICameraProperty
    {
        public ImagePropertyCameraSpecs(double pixelSize)
        {
            PixelSize = pixelSize;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.CameraSpecs; }
        }

        public double PixelSize { get; private set; }
    }
}
