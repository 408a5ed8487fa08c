namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the dynamic range.
    /// </summary>
    public interface ICaptureParameterDynamicRange : IImageCaptureParameter
    {
        /// <summary>
        /// Gets or sets the dynamic range.
        /// </summary>
        DynamicRange DynamicRange { get; set; }
    }
}
