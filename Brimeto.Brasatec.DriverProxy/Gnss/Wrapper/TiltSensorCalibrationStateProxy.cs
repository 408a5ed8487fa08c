namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Calibration states of the tilt sensor.
    /// </summary>
    public enum TiltSensorCalibrationStateProxy
    {
    TSC_Calibrated,
    TSC_CalibrationExpired,
    TSC_NeedsCalibration,
    TSC_NeedsMagnetometerCalibration,
    TSC_NeedsTiltCalibration,
    }
}
