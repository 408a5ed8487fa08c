namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A source of RTK correction data.
    /// </summary>
    public interface ICorrectionDataSource
    {
        /// <summary>
        /// Gets the type.
        /// </summary>
        CorrectionDataSourceType Type { get; }
    }
}
