/*
 * Wraps an exposure object as an image property tagged Exposure.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExposure : IImagePropertyExposure
    {
        /// <summary>
        /// The reference is stored as passed, so this property and the caller share the same
        /// object. Null is not rejected.
        /// </summary>
        public ImagePropertyExposure(IExposure exposure)
        {
            Exposure = exposure;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Exposure; }
        }

        public IExposure Exposure { get; private set; }
    }
}
