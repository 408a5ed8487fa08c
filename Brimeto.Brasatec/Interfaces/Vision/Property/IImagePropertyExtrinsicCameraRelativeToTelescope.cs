namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The position and rotation of the camera relative to the telescope.
    /// </summary>
    public interface IImagePropertyExtrinsicCameraRelativeToTelescope : IImagingProperty
    {
        /// <summary>
        /// Gets the position along X.
        /// </summary>
        double CameraPositionX { get; }

        /// <summary>
        /// Gets the position along Y.
        /// </summary>
        double CameraPositionY { get; }

        /// <summary>
        /// Gets the position along Z.
        /// </summary>
        double CameraPositionZ { get; }

        /// <summary>
        /// Gets the rotation about X.
        /// </summary>
        double CameraRotationX { get; }

        /// <summary>
        /// Gets the rotation about Y.
        /// </summary>
        double CameraRotationY { get; }

        /// <summary>
        /// Gets the rotation about Z.
        /// </summary>
        double CameraRotationZ { get; }
    }
}
