namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The motion state of the logging.
    /// </summary>
    public enum SurveyMotionState
    {
        /// <summary>
        /// Not defined.
        /// </summary>
        Undefined,

        /// <summary>
        /// The receiver moves.
        /// </summary>
        Roving,

        /// <summary>
        /// The receiver stands still.
        /// </summary>
        Static,

        /// <summary>
        /// Moving, set by the user.
        /// </summary>
        ForceRoving,

        /// <summary>
        /// A fast static occupation.
        /// </summary>
        FastStatic,

        /// <summary>
        /// Standing still, set by the user.
        /// </summary>
        ForceStatic
    }
}
