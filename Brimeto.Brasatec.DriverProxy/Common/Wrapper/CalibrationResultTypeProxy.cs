namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Kinds of results a calibration can deliver.
    /// </summary>
    public enum CalibrationResultTypeProxy
    {
        COLLIMATION_ERROR,
        GREEN_HIGH_POWER_LASER_COLLIMATION_ERROR,
        TRUNNION_AXIS_ERROR,
    }
}
