namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// This enum contains the dynamic ranges, <see cref="ICaptureParameterDynamicRange"/>. The values a driver
    /// supports are given by its capture parameter.
    /// </summary>
    public enum DynamicRange
    {
    }
}
