/*
 * Exposes the camera-ID imaging property: each read of ID recasts the wrapped proxy object and
 * queries it, so no value is cached here.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace ImagingProperties
{
    internal class CameraIdProperty : ImagingPropertyBase, ICameraImagePropertyCameraId
    {
        public CameraIdProperty(IImagingPropertyProxy imagingProperty) : base(imagingProperty)
        {
        }

        public ImagingPropertyType PropertyType => ImagingPropertyType.CameraID;

        public int ID => IImagingPropertyProxy.getCameraImagePropertyCameraId(ProxyObject).getID();
    }
}
