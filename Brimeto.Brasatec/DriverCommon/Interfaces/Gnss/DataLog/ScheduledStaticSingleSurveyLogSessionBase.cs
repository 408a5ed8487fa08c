namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
    
    /// <summary>
    /// Abstract generic base class for scheduled static surveys
    /// </summary>
    public abstract class ScheduledStaticSingleSurveyLogSessionBase : StaticSingleSurveyLogSessionBase, IScheduledStaticSingleSurveyLogSession
    {
        /// <summary>
        ///   Gets the type of the survey log session
        /// </summary>
        public override SurveyLogSessionType SurveyLogSessionType 
        {
            // Overrides the StaticSingle value of the base class, so any code that tests for
            // StaticSingle does not match a scheduled session.
            get
            {
                return SurveyLogSessionType.ScheduledStaticSingle;
            }
        }
    }
}
