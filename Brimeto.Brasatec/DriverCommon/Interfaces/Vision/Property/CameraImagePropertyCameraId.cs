/*
 * Wraps an integer camera identifier as an image property tagged CameraID. The value is set once
 * in the constructor and is not validated.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyCameraId : ICameraImagePropertyCameraId
    {
        public CameraImagePropertyCameraId(int id)
        {
            ID = id;
        }

        public int ID { get; private set; }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.CameraID; }
        }
    }
}
