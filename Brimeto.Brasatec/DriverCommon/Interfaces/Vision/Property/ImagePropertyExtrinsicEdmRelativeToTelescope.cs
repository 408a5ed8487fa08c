/*
 * Describes where the EDM sits relative to the telescope as three position values and three
 * rotation values, tagged EdmRelativeToTelescope and fixed at construction.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicEdmRelativeToTelescope : IImagePropertyExtrinsicEdmRelativeToTelescope
    {
        /// <summary>
        /// Arguments map one to one, in order, onto EdmPositionX through EdmRotationZ. All of them
        /// are doubles, so the compiler cannot catch a position passed where a rotation belongs.
        /// </summary>
        public ImagePropertyExtrinsicEdmRelativeToTelescope(double edmPositionX, double edmPositionY, double edmPositionZ,
            double edmRotationX, double edmRotationY, double edmRotationZ)
        {
            EdmPositionX = edmPositionX;
            EdmPositionY = edmPositionY;
            EdmPositionZ = edmPositionZ;
            EdmRotationX = edmRotationX;
            EdmRotationY = edmRotationY;
            EdmRotationZ = edmRotationZ;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.EdmRelativeToTelescope; }
        }

        public double EdmPositionX { get; private set; }
        public double EdmPositionY { get; private set; }
        public double EdmPositionZ { get; private set; }
        public double EdmRotationX { get; private set; }
        public double EdmRotationY { get; private set; }
        public double EdmRotationZ { get; private set; }
    }
}
