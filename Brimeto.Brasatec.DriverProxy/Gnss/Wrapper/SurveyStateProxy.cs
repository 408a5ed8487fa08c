namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// States of an RTK survey.
    /// </summary>
    public enum SurveyStateProxy
    {
    SurveyState_Ending,
    SurveyState_LinkDown,
    SurveyState_NotRunning,
    SurveyState_Running,
    SurveyState_Starting,
    }
}
