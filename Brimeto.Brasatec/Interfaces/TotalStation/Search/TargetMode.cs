namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// This enum contains the target modes of a search, <see cref="ISearchParameterTargetMode"/>. The values a
    /// driver supports are given by its search parameter.
    /// </summary>
    public enum TargetMode
    {
    }
}
