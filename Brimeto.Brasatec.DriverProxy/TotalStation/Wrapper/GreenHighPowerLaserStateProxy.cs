namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// States of the green high power laser.
    /// </summary>
    public enum GreenHighPowerLaserStateProxy
    {
        GPLS_Ok,
        GPLS_OverheatShutdown,
        GPLS_Service,
        GPLS_Temperature,
    }
}
