namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Kinds of power sources known to the driver library.
    /// </summary>
    public enum PowerSourceTypeProxy
    {
        PST_ExternalPower,
        PST_InternalBattery,
        PST_RadioBattery,
    }
}
