namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Ways of ending a connection known to the driver library; the names are those of DisconnectMode, which DisconnectModeMap pairs by name.
    /// </summary>
    public enum DisconnectModeProxy
    {
        Soft,
        InstrumentSoftwarePowerOff,
        InstrumentStandby,
        Full,
        CleanDisconnect,
        CleanDisconnectRestart,
        ForgetPowerStandby,
    }
}
