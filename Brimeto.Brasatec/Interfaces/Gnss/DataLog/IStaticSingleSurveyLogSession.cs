namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A static logging session on a single point.
    /// </summary>
    public interface IStaticSingleSurveyLogSession : ISurveyLogSession
    {
    }
}
