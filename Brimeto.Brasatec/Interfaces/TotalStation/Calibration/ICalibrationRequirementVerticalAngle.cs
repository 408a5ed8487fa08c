using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The interface contains the requirements for the calibration of the vertical angle.
    /// </summary>
    public interface ICalibrationRequirementVerticalAngle
        : ICalibrationRequirement
    {
        /// <summary>
        /// Calibration gives its minimum requirements for the vertical angle in radians.
        /// </summary>
        double VerticalAngleMin
        {
            // The value is in radians, not degrees or gon. It is the lower bound of the vertical
            // angle.
            get;
        }

        /// <summary>
        /// Calibration gives its maximum requirements for the vertical angle in radians.
        /// </summary>
        double VerticalAngleMax
        {
            // The value is in radians. It is the upper bound of the vertical angle.
            get;
        }
    }
}
