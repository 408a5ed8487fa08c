/*
 * Stores a lens distortion model for an image under the Distortion tag. It holds a lens type, an
 * angular magnification, four symmetric coefficients and two asymmetric coefficients, one for row
 * and one for column.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;
using LensType = Brimeto.Vce.Geometry.OpticLens.LensType;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsicDistortion : IImagePropertyIntrinsicDistortion
    {
        /// <summary>
        /// The symmetric coefficients are passed in the order 2, 4, 6, 8. All of them are doubles,
        /// so reordering them at a call site is not caught, and every value is stored unchanged.
        /// </summary>
        public ImagePropertyIntrinsicDistortion(LensType lens, double angularMagnification,
            double symmetric2, double symmetric4, double symmetric6, double symmetric8,
            double asymmetricRow, double asymmetricCol)
        {
            Lens = lens;
            AngularMagnification = angularMagnification;
            Symmetric2 = symmetric2;
            Symmetric4 = symmetric4;
            Symmetric6 = symmetric6;
            Symmetric8 = symmetric8;
            // The asymmetric row coefficient comes before the column one, which is the reverse of
            // the column-then-row order of the principal point in the intrinsic property.
            AsymmetricRow = asymmetricRow;
            AsymmetricCol = asymmetricCol;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Distortion; }
        }

        public LensType Lens { get; private set; }
        public double AngularMagnification { get; private set; }
        public double Symmetric2 { get; private set; }
        public double Symmetric4 { get; private set; }
        public double Symmetric6 { get; private set; }
        public double Symmetric8 { get; private set; }
        public double AsymmetricRow { get; private set; }
        public double AsymmetricCol { get; private set; }
    }
}
