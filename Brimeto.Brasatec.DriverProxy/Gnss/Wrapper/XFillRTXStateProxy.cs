namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// States of the RTX-based xFill.
    /// </summary>
    public enum XFillRTXStateProxy
    {
    XFillRTXState_NotReady,
    XFillRTXState_Ready,
    XFillRTXState_Running,
    }
}
