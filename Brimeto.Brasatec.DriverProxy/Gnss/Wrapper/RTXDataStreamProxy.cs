namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// RTX correction data streams.
    /// </summary>
    public enum RTXDataStreamProxy
    {
    RTXDataStream_RTXAUTO,
    RTXDataStream_RTXIP,
    RTXDataStream_RTXNA,
    }
}
