namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// States of a status light.
    /// </summary>
    public enum StatusLightStateProxy
    {
        Fast,
        FastIfLocked,
        Off,
        On,
        OnIfLocked,
        OnIfUnLocked,
        Slow,
    }
}
