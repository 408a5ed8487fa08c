namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Distance measurement modes.
    /// </summary>
    public enum MeasurementModeProxy
    {
    }
}
