namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The interface contains a parameter of a camera feature, created with <see cref="Camera.ICameraFeature.CreateCaptureParameter"/>.
    /// </summary>
    public interface ICaptureParameter
    {
        /// <summary>
        /// Gets the type for the parameter.
        /// </summary>
        CaptureParameterType Type { get; }
    }
}
