/*
 * Records how an image is flipped, as a FlipType value under the Flip tag.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyFlip : IImagePropertyFlip
    {
        /// <summary>
        /// The flip type is stored as passed and cannot be changed from outside afterwards.
        /// </summary>
        public ImagePropertyFlip(FlipType flipType)
        {
            FlipType = flipType;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Flip; }
        }

        public FlipType FlipType { get; private set; }
    }
}
