namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The position and rotation of the EDM relative to the telescope.
    /// </summary>
    public interface IImagePropertyExtrinsicEdmRelativeToTelescope : IImagingProperty
    {
        /// <summary>
        /// Gets the position along X.
        /// </summary>
        double EdmPositionX { get; }

        /// <summary>
        /// Gets the position along Y.
        /// </summary>
        double EdmPositionY { get; }

        /// <summary>
        /// Gets the position along Z.
        /// </summary>
        double EdmPositionZ { get; }

        /// <summary>
        /// Gets the rotation about X.
        /// </summary>
        double EdmRotationX { get; }

        /// <summary>
        /// Gets the rotation about Y.
        /// </summary>
        double EdmRotationY { get; }

        /// <summary>
        /// Gets the rotation about Z.
        /// </summary>
        double EdmRotationZ { get; }
    }
}
