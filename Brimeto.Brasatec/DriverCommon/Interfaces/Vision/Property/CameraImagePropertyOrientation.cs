/*
 * Carries a camera orientation as free-form text under the Orientation tag. No format or set of
 * allowed values is checked, so any string, null included, is kept.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyOrientation : ICameraImagePropertyOrientation
    {
        public CameraImagePropertyOrientation(string orientation)
        {
            Orientation = orientation;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Orientation; }
        }

        public string Orientation { get; private set; }
    }
}
