namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Charging states of a battery as the driver library reports them.
    /// </summary>
    public enum BatteryChargingStateProxy
    {
        BCS_Charging,
        BCS_NotCharging,
        BCS_NotSupported,
    }
}
