namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The ID of the camera.
    /// </summary>
    public interface ICameraImagePropertyCameraId : IImagingProperty
    {
        /// <summary>
        /// Gets the ID.
        /// </summary>
        int ID { get; }
    }
}
