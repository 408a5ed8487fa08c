namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// States of a data stream; the names are those of StreamingState, which StreamingStateMap pairs by name.
    /// </summary>
    public enum StreamingStateProxy
    {
        Stopped,
        Starting,
        Streaming,
        Stopping,
    }
}
