namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the quality of a video.
    /// </summary>
    public interface ICaptureParameterVideoQuality : IVideoCaptureParameter
    {
        /// <summary>
        /// Gets or sets the quality.
        /// </summary>
        double Quality { get; set; }
    }
}
