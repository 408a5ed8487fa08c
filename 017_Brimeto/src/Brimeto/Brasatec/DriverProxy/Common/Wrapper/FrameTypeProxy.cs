namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Kinds of frames (regions) known to the driver library.
    /// </summary>
    public enum FrameTypeProxy
    {
    }
}
