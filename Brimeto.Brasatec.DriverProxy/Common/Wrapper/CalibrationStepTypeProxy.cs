namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Kinds of calibration steps.
    /// </summary>
    public enum CalibrationStepTypeProxy
    {
        CST_Manual,
        CST_Automatic,
        CST_Result,
    }
}
