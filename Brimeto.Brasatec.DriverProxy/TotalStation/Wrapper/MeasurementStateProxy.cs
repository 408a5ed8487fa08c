namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// States of a measurement.
    /// </summary>
    public enum MeasurementStateProxy
    {
    }
}
