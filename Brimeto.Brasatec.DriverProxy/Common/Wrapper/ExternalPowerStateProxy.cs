namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// States of an external power supply.
    /// </summary>
    public enum ExternalPowerStateProxy
    {
        EPS_Critical,
        EPS_Ok,
        EPS_Unknown,
    }
}
