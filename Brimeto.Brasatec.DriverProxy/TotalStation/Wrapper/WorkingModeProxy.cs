namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// A collection of bitmask constants which describe the working modes reported by the GetWorkingMode method.
    /// </summary>
    public enum WorkingModeProxy
    {
        /// <summary>
        /// This bitmask describes normal, manual operating mode.
        /// </summary>
        WM_Manual = 0,

        /// <summary>
        /// This bitmask describes search/lock mode, in which the TotalStation autonomously looks for its prism if it loses lock.
        /// </summary>
        WM_Searchlock = 1,

        /// <summary>
        /// This bitmask describes autolock mode, in which the TotalStation engages autolock after moving to a new target (if reflectorless mode is off).
        /// </summary>
        WM_Autolock = 2,
    }
}
