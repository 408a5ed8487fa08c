namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Kinds of requirements a calibration step can place on the instrument.
    /// </summary>
    public enum CalibrationRequirementTypeProxy
    {
        TTOP_SlopeDistance,
        TTOP_VerticalAngle,
    }
}
