namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The state of xFill.
    /// </summary>
    public enum XFillState
    {
        /// <summary>
        /// xFill is not ready.
        /// </summary>
        NotReady,

        /// <summary>
        /// xFill is ready.
        /// </summary>
        Ready,

        /// <summary>
        /// xFill runs.
        /// </summary>
        Running
    }
}
