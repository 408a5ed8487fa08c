namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Kinds of total station observations.
    /// </summary>
    public enum TSObservationTypeProxy
    {
    }
}
