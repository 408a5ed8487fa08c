namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Kinds of data log sessions.
    /// </summary>
    public enum SurveyLogSessionTypeProxy
    {
    SurveyLogSessionType_Check,
    SurveyLogSessionType_Continue,
    SurveyLogSessionType_FastStatic,
    SurveyLogSessionType_ScheduledStaticSingle,
    SurveyLogSessionType_StaticSingle,
    }
}
