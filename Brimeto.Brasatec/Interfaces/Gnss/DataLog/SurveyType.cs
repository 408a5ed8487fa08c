namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The type of the survey that is logged.
    /// </summary>
    public enum SurveyType
    {
        /// <summary>
        /// Static survey.
        /// </summary>
        Static,

        /// <summary>
        /// Fast static survey.
        /// </summary>
        FastStatic,

        /// <summary>
        /// Continuous kinematic survey.
        /// </summary>
        ContKinematic
    }
}
