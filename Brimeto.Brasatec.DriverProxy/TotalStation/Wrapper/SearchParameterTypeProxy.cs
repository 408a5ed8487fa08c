namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Kinds of search parameters.
    /// </summary>
    public enum SearchParameterTypeProxy
    {
    }
}
