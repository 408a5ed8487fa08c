namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The state of xFill RTX.
    /// </summary>
    public enum XFillRTXState
    {
        /// <summary>
        /// xFill RTX is not ready.
        /// </summary>
        NotReady,

        /// <summary>
        /// xFill RTX is ready.
        /// </summary>
        Ready,

        /// <summary>
        /// xFill RTX runs.
        /// </summary>
        Running
    }
}
