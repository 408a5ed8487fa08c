namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Position types of an RTX solution.
    /// </summary>
    public enum RTXPositionTypeProxy
    {
    PT_CenterPoint,
    PT_CenterPointFastInit,
    PT_FieldPoint,
    PT_ViewPoint,
    }
}
