namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// States of a data log session.
    /// </summary>
    public enum SessionStateProxy
    {
    SessionState_Active,
    SessionState_Ready,
    SessionState_Waiting,
    }
}
