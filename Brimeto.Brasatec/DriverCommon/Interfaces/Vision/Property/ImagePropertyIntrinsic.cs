/*
 * Holds an image's intrinsic parameters under the Intrinsic tag: width and height in whole pixels,
 * plus the principal distance and principal point in pixel units.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsic : IImagePropertyIntrinsic
    {
        /// <summary>
        /// Image size is an integer, while the principal distance and point are doubles, which
        /// allows sub-pixel positions. The point is given column first, then row. Nothing checks
        /// that it lies inside the width and height.
        /// </summary>
        public ImagePropertyIntrinsic(int widthInPixel, int heightInPixel,
            double principalDistanceInPixel, double principalPointColumnInPixel, double principalPointRowInPixel)
        {
            WidthInPixel = widthInPixel;
            HeightInPixel = heightInPixel;
            PrincipalDistanceInPixel = principalDistanceInPixel;
            PrincipalPointColumnInPixel = principalPointColumnInPixel;
            PrincipalPointRowInPixel = principalPointRowInPixel;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Intrinsic; }
        }

        public int WidthInPixel { get; private set; }
        public int HeightInPixel { get; private set; }
        public double PrincipalDistanceInPixel { get; private set; }
        public double PrincipalPointColumnInPixel { get; private set; }
        public double PrincipalPointRowInPixel { get; private set; }
    }
}
