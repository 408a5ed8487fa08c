namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Kinds of measurements.
    /// </summary>
    public enum MeasurementTypeProxy
    {
    }
}
