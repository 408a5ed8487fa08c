namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The position and rotation of the telescope relative to the instrument.
    /// </summary>
    public interface IImagePropertyExtrinsicTelescopeRelativeToInstrument : IImagingProperty
    {
        /// <summary>
        /// Gets the position along X.
        /// </summary>
        double PositionX { get; }

        /// <summary>
        /// Gets the position along Y.
        /// </summary>
        double PositionY { get; }

        /// <summary>
        /// Gets the position along Z.
        /// </summary>
        double PositionZ { get; }

        /// <summary>
        /// Gets the rotation about X.
        /// </summary>
        double RotationX { get; }

        /// <summary>
        /// Gets the rotation about Y.
        /// </summary>
        double RotationY { get; }

        /// <summary>
        /// Gets the rotation about Z.
        /// </summary>
        double RotationZ { get; }
    }
}
