namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The type of a logging session.
    /// </summary>
    public enum SurveyLogSessionType
    {
        /// <summary>
        /// Static logging on a single point.
        /// </summary>
        StaticSingle,

        /// <summary>
        /// Static logging on a single point at a scheduled time.
        /// </summary>
        ScheduledStaticSingle,

        /// <summary>
        /// Fast static logging.
        /// </summary>
        FastStatic,

        /// <summary>
        /// A check session.
        /// </summary>
        Check,

        /// <summary>
        /// A continued session.
        /// </summary>
        Continue,

        /// <summary>
        /// A continued single point session.
        /// </summary>
        ContinueSingleSurveySession
    }
}
