namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// The type of a calibration step.
    /// </summary>
    public enum CalibrationStepType
    {
        /// <summary>
        /// The sensor performs the step (<see cref="ICalibrationStepAutomatic"/>).
        /// </summary>
        AutomaticAction = 0,

        /// <summary>
        /// The operator performs the step (<see cref="ICalibrationStepManual"/>).
        /// </summary>
        ManualAction = 1,

        /// <summary>
        /// The step gathers the results (<see cref="ICalibrationStepResult"/>).
        /// </summary>
        ResultRetrieval = 2,

        /// <summary>Same as <see cref="AutomaticAction"/>.</summary>
        Automatic = AutomaticAction,

        /// <summary>Same as <see cref="ManualAction"/>.</summary>
        Manual = ManualAction
    }
}
