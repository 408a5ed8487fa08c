using LensType = Brimeto.Vce.Geometry.OpticLens.LensType;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The lens distortion of an image, the parameters of <see cref="Brimeto.Vce.Geometry.OpticLens"/>.
    /// </summary>
    public interface IImagePropertyIntrinsicDistortion : IImagingProperty
    {
        /// <summary>
        /// Gets the lens type.
        /// </summary>
        LensType Lens { get; }

        /// <summary>
        /// Gets the angular magnification.
        /// </summary>
        double AngularMagnification { get; }

        /// <summary>
        /// Gets the symmetric distortion coefficient of order 2.
        /// </summary>
        double Symmetric2 { get; }

        /// <summary>
        /// Gets the symmetric distortion coefficient of order 4.
        /// </summary>
        double Symmetric4 { get; }

        /// <summary>
        /// Gets the symmetric distortion coefficient of order 6.
        /// </summary>
        double Symmetric6 { get; }

        /// <summary>
        /// Gets the symmetric distortion coefficient of order 8.
        /// </summary>
        double Symmetric8 { get; }

        /// <summary>
        /// Gets the asymmetric distortion in row direction.
        /// </summary>
        double AsymmetricRow { get; }

        /// <summary>
        /// Gets the asymmetric distortion in column direction.
        /// </summary>
        double AsymmetricCol { get; }
    }
}
