namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The orientation of the camera.
    /// </summary>
    public interface ICameraImagePropertyOrientation : IImagingProperty
    {
        /// <summary>
        /// Gets the orientation.
        /// </summary>
        string Orientation { get; }
    }
}
