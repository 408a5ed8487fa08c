namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A result of a calibration.
    /// </summary>
    public interface ICalibrationResult
    {
        /// <summary>
        /// Gets the calibration result type.
        /// </summary>
        CalibrationResultType CalibrationResultType { get; }
    }
}
