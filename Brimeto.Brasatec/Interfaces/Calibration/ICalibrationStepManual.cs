namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A calibration step the operator performs.
    /// </summary>
    public interface ICalibrationStepManual : ICalibrationStep
    {
        /// <summary>
        /// Gets what the operator has to do.
        /// </summary>
        ManualAction ManualAction { get; }
    }
}
