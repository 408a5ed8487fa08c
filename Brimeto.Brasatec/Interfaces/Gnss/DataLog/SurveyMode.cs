namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// How a logging session is started.
    /// </summary>
    public enum SurveyMode
    {
        /// <summary>
        /// Automatically.
        /// </summary>
        Auto,

        /// <summary>
        /// By the user.
        /// </summary>
        Manual,

        /// <summary>
        /// At a scheduled time.
        /// </summary>
        Scheduled
    }
}
