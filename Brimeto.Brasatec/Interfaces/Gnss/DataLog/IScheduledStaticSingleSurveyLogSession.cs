namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A static logging session on a single point that starts at a scheduled time.
    /// </summary>
    public interface IScheduledStaticSingleSurveyLogSession : ISurveyLogSession
    {
    }
}
