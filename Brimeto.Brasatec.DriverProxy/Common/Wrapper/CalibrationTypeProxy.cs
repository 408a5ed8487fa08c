namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Calibrations the driver library can run.
    /// </summary>
    public enum CalibrationTypeProxy
    {
        CT_MagnetometerAllignment,
        CT_MagnetometerCalibration,
        CT_None,
        CT_TiltSensorCalibration,
    }
}
