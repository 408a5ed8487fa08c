namespace Brimeto.Brasatec.Interfaces.Gnss.RtxQuickStart
{
    /// <summary>
    /// The state of the RTX initialization.
    /// </summary>
    public enum RtxInitializationState
    {
        /// <summary>
        /// RTX is not initialized from a reference position.
        /// </summary>
        NotInitialized
    }
}
