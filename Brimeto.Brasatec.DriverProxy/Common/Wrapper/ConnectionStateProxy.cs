namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Connection states of a sensor as the driver library reports them.
    /// </summary>
    public enum ConnectionStateProxy
    {
        CST_UNKNOWN,
        CST_DISCONNECTED,
        CST_CONNECTING,
        CST_CONNECTED,
        CST_DISCONNECTING,
        CST_LOST,
    }
}
