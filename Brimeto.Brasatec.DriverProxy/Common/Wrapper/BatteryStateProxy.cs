namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Charge levels of a battery as the driver library reports them.
    /// </summary>
    public enum BatteryStateProxy
    {
        BS_Critical,
        BS_Low,
        BS_OK,
        BS_Unknown,
    }
}
