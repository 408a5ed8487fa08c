namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Kinds of calibration parameters known to the driver library.
    /// </summary>
    public enum CalibrationParameterTypeProxy
    {
        CPT_IgnoreWarning,
    }
}
