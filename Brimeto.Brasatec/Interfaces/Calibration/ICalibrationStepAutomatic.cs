namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A calibration step the sensor performs by itself.
    /// </summary>
    public interface ICalibrationStepAutomatic : ICalibrationStep
    {
        /// <summary>
        /// Gets what the step performs.
        /// </summary>
        AutomaticAction AutomaticAction { get; }
    }
}
