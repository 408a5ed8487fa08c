namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Actions the driver takes by itself during an automatic calibration step; the names are those of AutomaticAction.
    /// </summary>
    public enum AutomaticActionProxy
    {
        None,
        Automatic,
        Measure,
        ChangeFace,
        Process,
        ApplyCalibration,
        ExecuteCameraCalibration,
        ApplyCameraCalibration,
        Cancel,
    }
}
