namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Motion states of a data log survey.
    /// </summary>
    public enum SurveyMotionStateProxy
    {
    SurveyMotionState_FastStatic,
    SurveyMotionState_ForceRoving,
    SurveyMotionState_ForceStatic,
    SurveyMotionState_Roving,
    SurveyMotionState_Static,
    SurveyMotionState_Undefined,
    }
}
