namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The lens of the camera.
    /// </summary>
    public interface ICameraImagePropertyLens : IImagingProperty
    {
        /// <summary>
        /// Gets the lens model.
        /// </summary>
        string LensModel { get; }

        /// <summary>
        /// Gets the lens ID.
        /// </summary>
        string LensId { get; }
    }
}
