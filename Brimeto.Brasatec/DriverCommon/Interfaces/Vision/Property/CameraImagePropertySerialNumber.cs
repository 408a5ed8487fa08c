/*
 * Stores a camera serial number string as an image property tagged SerialNumber.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertySerialNumber : ICameraImagePropertySerialNumber
    {
        public CameraImagePropertySerialNumber(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        public string SerialNumber { get; private set; }

        /// <summary>
        /// The tag is a constant that does not depend on the stored value, so it names the kind of
        /// property even when the serial number is null.
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.SerialNumber; }
        }
    }
}
