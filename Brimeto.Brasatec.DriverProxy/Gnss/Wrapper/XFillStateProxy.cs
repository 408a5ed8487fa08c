namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// States of xFill.
    /// </summary>
    public enum XFillStateProxy
    {
    XFillState_NotReady,
    XFillState_Ready,
    XFillState_Running,
    }
}
