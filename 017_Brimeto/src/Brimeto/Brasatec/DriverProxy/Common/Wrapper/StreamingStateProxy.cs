namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// States of a data stream.
    /// </summary>
    public enum StreamingStateProxy
    {
    }
}
