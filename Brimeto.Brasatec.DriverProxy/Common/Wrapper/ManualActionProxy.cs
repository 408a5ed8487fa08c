namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Actions the user takes during a manual calibration step; the names are those of ManualAction.
    /// </summary>
    public enum ManualActionProxy
    {
        Backsight,
        SkipIfPossible,
        FocusAdjustment,
    }
}
