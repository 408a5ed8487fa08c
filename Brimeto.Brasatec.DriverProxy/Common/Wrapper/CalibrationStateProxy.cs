namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// States of a running calibration.
    /// </summary>
    public enum CalibrationStateProxy
    {
        CS_Canceled,
        CS_Finished,
        CS_Idle,
        CS_Prepare,
        CS_Running,
        CS_WaitForConfirm,
    }
}
