namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Rates of the tilt sensor.
    /// </summary>
    public enum TiltRateProxy
    {
    TiltRate_FiveHz,
    TiltRate_OneHz,
    TiltRate_TenHz,
    }
}
