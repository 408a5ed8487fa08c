namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
    
    /// <summary>
    /// Abstract generic base class for static single surveys
    /// </summary>
    public abstract class StaticSingleSurveyLogSessionBase : SurveyLogSessionBase, IStaticSingleSurveyLogSession
    {
        /// <summary>
        ///   Gets the type of the survey log session
        /// </summary>
        public override SurveyLogSessionType SurveyLogSessionType 
        {
            // Derived session classes override this to report a more specific type.
            get
            {
                return SurveyLogSessionType.StaticSingle;
            }
        }
    }
}
