namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A <see cref="CalibrationResultType"/> that names the interface of its result.
    /// </summary>
    /// <typeparam name="TCalibrationResult">The interface of the result.</typeparam>
    public class CalibrationResultType<TCalibrationResult> : CalibrationResultType
        where TCalibrationResult : ICalibrationResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationResultType{TCalibrationResult}"/> class.
        /// </summary>
        /// <param name="name">The name of the result type.</param>
        public CalibrationResultType(string name)
            : base(name)
        {
        }
    }
}
