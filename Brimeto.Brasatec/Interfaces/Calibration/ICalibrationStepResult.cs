namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A calibration step that gathers the results of the calibration.
    /// </summary>
    public interface ICalibrationStepResult : ICalibrationStep
    {
        /// <summary>
        /// Determines whether a result of the given type exists.
        /// </summary>
        /// <param name="type">The result type.</param>
        /// <returns><c>true</c> if the result exists; otherwise, <c>false</c>.</returns>
        bool HasCalibrationResult(CalibrationResultType type);

        /// <summary>
        /// Gets the result of the given type.
        /// </summary>
        /// <typeparam name="TCalibrationResult">The interface of the result.</typeparam>
        /// <param name="type">The result type.</param>
        /// <returns>The result, or null if there is none.</returns>
        TCalibrationResult GetCalibrationResult<TCalibrationResult>(CalibrationResultType<TCalibrationResult> type)
            where TCalibrationResult : class, ICalibrationResult;

        /// <summary>
        /// Gets the result of the given type.
        /// </summary>
        /// <param name="type">The result type.</param>
        /// <returns>The result, or null if there is none.</returns>
        ICalibrationResult GetCalibrationResult(CalibrationResultType type);
    }
}
