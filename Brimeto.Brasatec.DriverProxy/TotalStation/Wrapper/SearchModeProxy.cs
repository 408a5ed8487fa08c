namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Search modes.
    /// </summary>
    public enum SearchModeProxy
    {
        /// <summary>
        /// Implicit values 0 to 2 follow declaration order; reordering renumbers them.
        /// </summary>
        SM_CoarseAndFine,
        SM_Download,
        SM_TargetByTarget,
    }
}
