namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Modes of a data log survey.
    /// </summary>
    public enum SurveyModeProxy
    {
    SurveyMode_Auto,
    SurveyMode_Manual,
    SurveyMode_Scheduled,
    }
}
