/*
 * Stores an exposure compensation value as a double under the ExposureCompensation tag.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExposureCompensation : IImagePropertyExposureCompensation
    {
        /// <summary>
        /// The eValue parameter feeds ExposureValue unchanged, with no rounding or range check.
        /// </summary>
        public ImagePropertyExposureCompensation(double eValue)
        {
            ExposureValue = eValue;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.ExposureCompensation; }
        }

        public double ExposureValue { get; private set; }
    }
}
