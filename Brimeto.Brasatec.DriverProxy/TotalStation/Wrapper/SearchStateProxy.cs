namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// States of a search.
    /// </summary>
    public enum SearchStateProxy
    {
    }
}
