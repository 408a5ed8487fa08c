namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A requirement a calibration places on the setup (for example a range of distances).
    /// </summary>
    public interface ICalibrationRequirement
    {
        /// <summary>
        /// Gets the calibration requirement type.
        /// </summary>
        CalibrationRequirementType Type { get; }
    }
}
