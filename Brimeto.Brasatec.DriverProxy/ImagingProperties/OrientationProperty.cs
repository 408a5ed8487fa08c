/*
 * Exposes the camera orientation imaging property: Orientation recasts the wrapped proxy and
 * returns its string unchanged on each read, and the type reported is Orientation.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace ImagingProperties
{
    internal class OrientationProperty : ImagingPropertyBase, ICameraImagePropertyOrientation
    {
        public OrientationProperty(IImagingPropertyProxy imagingProperty) : base(imagingProperty)
        {
        }

        public ImagingPropertyType ImagingPropertyType => ImagingPropertyType.Orientation;

        public string Orientation => IImagingPropertyProxy.getCameraImagePropertyOrientation(ProxyObject).getOrientation();
    }
}
