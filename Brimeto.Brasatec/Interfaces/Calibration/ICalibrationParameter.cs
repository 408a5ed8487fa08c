namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A parameter of a calibration run.
    /// </summary>
    public interface ICalibrationParameter
    {
        /// <summary>
        /// Gets the calibration parameter type.
        /// </summary>
        CalibrationParameterType Type { get; }
    }
}
