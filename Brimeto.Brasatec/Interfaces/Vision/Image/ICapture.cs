namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// The result of a capture of a camera feature.
    /// </summary>
    public interface ICapture
    {
        /// <summary>
        /// Gets the kind of the capture.
        /// </summary>
        CaptureType CaptureType { get; }
    }
}
