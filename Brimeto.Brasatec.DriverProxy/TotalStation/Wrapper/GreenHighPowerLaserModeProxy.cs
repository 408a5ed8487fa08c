namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Power modes of the green high power laser.
    /// </summary>
    public enum GreenHighPowerLaserModeProxy
    {
        GPLM_High,
        GPLM_Low,
        GPLM_Off,
    }
}
