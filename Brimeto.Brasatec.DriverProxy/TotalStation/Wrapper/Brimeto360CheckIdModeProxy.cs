namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// When a 360 target checks the target id.
    /// </summary>
    public enum Brimeto360CheckIdModeProxy
    {
        TCID_Always,
        TCID_Search,
        TCID_SearchAndMeasure,
    }
}
