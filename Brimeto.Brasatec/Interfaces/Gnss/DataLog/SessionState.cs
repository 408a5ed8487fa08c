namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The state of a logging session.
    /// </summary>
    public enum SessionState
    {
        /// <summary>
        /// The session is ready.
        /// </summary>
        Ready,

        /// <summary>
        /// The session waits for its start.
        /// </summary>
        Waiting,

        /// <summary>
        /// The session logs.
        /// </summary>
        Active
    }
}
