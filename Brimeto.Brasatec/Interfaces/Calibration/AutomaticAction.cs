namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// What an automatic calibration step performs.
    /// </summary>
    public enum AutomaticAction
    {
        /// <summary>
        /// Nothing specific.
        /// </summary>
        None,

        /// <summary>
        /// The sensor calibrates itself.
        /// </summary>
        Automatic,

        /// <summary>
        /// The sensor measures.
        /// </summary>
        Measure,

        /// <summary>
        /// The sensor changes the face.
        /// </summary>
        ChangeFace,

        /// <summary>
        /// The measurements are processed.
        /// </summary>
        Process,

        /// <summary>
        /// The calibration is applied to the sensor.
        /// </summary>
        ApplyCalibration,

        /// <summary>
        /// The camera calibration is executed.
        /// </summary>
        ExecuteCameraCalibration,

        /// <summary>
        /// The camera calibration is applied to the sensor.
        /// </summary>
        ApplyCameraCalibration,

        /// <summary>
        /// The calibration is cancelled.
        /// </summary>
        Cancel
    }
}
