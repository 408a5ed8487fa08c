namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Kinds of instrument errors held as correction values.
    /// </summary>
    public enum CorrectionValueTypeProxy
    {
        IT_GreenHighPowerLaserCollimationError,
        IT_OpticalCollimation,
        IT_TiltOffset,
        IT_TrackerCollimation,
        IT_TrunnionAxisError,
    }
}
