namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Kinds of data log surveys.
    /// </summary>
    public enum SurveyTypeProxy
    {
    SurveyType_ContKinematic,
    SurveyType_FastStatic,
    SurveyType_Static,
    }
}
