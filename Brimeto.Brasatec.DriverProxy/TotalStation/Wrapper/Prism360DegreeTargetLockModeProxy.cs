namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Lock modes of a 360 degree prism.
    /// </summary>
    public enum Prism360DegreeTargetLockModeProxy
    {
    }
}
