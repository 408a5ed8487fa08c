namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The state of an RTK survey.
    /// </summary>
    public enum SurveyState
    {
        /// <summary>
        /// No survey runs.
        /// </summary>
        NotRunning,

        /// <summary>
        /// The survey starts.
        /// </summary>
        Starting,

        /// <summary>
        /// The survey runs.
        /// </summary>
        Running,

        /// <summary>
        /// The survey ends.
        /// </summary>
        Ending,

        /// <summary>
        /// The survey runs but the correction link is down.
        /// </summary>
        LinkDown
    }
}
