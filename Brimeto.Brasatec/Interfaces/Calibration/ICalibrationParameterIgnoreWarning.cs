namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Parameter deciding whether the recalibration warning is ignored.
    /// </summary>
    public interface ICalibrationParameterIgnoreWarning : ICalibrationParameter
    {
        /// <summary>
        /// Gets or sets a value indicating whether the warning is ignored.
        /// </summary>
        bool Ignore { get; set; }
    }
}
