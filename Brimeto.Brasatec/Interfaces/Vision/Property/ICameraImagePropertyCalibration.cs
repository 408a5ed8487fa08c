namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The calibrated angles of the camera, in radians.
    /// </summary>
    public interface ICameraImagePropertyCalibration : IImagingProperty
    {
        /// <summary>
        /// Gets the horizontal angle.
        /// </summary>
        double HorizontalAngle { get; }

        /// <summary>
        /// Gets the vertical angle.
        /// </summary>
        double VerticalAngle { get; }
    }
}
