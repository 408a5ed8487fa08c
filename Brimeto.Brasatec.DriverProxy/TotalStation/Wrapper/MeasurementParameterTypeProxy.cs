namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Kinds of measurement parameters.
    /// </summary>
    public enum MeasurementParameterTypeProxy
    {
    }
}
