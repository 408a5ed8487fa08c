namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Startup modes known to the driver library.
    /// </summary>
    public enum StartupModeProxy
    {
        MutuallyExclusive,
        SimultaneousMode_0,
        SimultaneousMode_1,
        SimultaneousMode_2,
    }
}
