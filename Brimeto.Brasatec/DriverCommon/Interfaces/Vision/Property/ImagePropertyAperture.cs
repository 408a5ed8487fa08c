/*
 * Records the lens aperture as a focal number under the Aperture tag.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyAperture : IImagePropertyAperture
    {
        /// <summary>
        /// The value is stored unchanged, and zero, negative or NaN inputs are not rejected here.
        /// </summary>
        public ImagePropertyAperture(double focalNumber)
        {
            FocalNumber = focalNumber;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Aperture; }
        }

        public double FocalNumber { get; private set; }
    }
}
