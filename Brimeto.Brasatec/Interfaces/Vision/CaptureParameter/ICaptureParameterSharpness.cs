namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the sharpness.
    /// </summary>
    public interface ICaptureParameterSharpness : IImageCaptureParameter, IVideoCaptureParameter
    {
        /// <summary>
        /// Gets the maximum of the sharpness modifier.
        /// </summary>
        int MaxSharpnessValue { get; }

        /// <summary>
        /// Gets or sets the sharpness modifier, from 0 to <see cref="MaxSharpnessValue"/>.
        /// </summary>
        int SharpnessModifier { get; set; }
    }
}
