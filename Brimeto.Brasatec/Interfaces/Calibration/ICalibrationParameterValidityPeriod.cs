namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Parameter giving how long the new calibration stays valid.
    /// </summary>
    public interface ICalibrationParameterValidityPeriod : ICalibrationParameter
    {
        /// <summary>
        /// Gets or sets the hours of validity of the calibration.
        /// </summary>
        int Hours { get; set; }
    }
}
