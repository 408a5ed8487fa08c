namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// States of an advanced target; the names are those of TargetState.
    /// </summary>
    public enum TargetStateProxy
    {
        Ready,
        Busy,
        Locked,
        Lost,
    }
}
