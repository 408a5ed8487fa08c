namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The intrinsic camera parameters of an image, in pixels.
    /// </summary>
    public interface IImagePropertyIntrinsic : IImagingProperty
    {
        /// <summary>
        /// Gets the width.
        /// </summary>
        int WidthInPixel { get; }

        /// <summary>
        /// Gets the height.
        /// </summary>
        int HeightInPixel { get; }

        /// <summary>
        /// Gets the principal distance.
        /// </summary>
        double PrincipalDistanceInPixel { get; }

        /// <summary>
        /// Gets the column of the principal point.
        /// </summary>
        double PrincipalPointColumnInPixel { get; }

        /// <summary>
        /// Gets the row of the principal point.
        /// </summary>
        double PrincipalPointRowInPixel { get; }
    }
}
