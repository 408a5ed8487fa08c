using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The interface contains the requirements for the calibration of the slope distance.
    /// </summary>
    public interface ICalibrationRequirementSlopeDistance
        : ICalibrationRequirement
    {
        /// <summary>
        /// Calibration gives its minimum requirements for the calibrations of the slope distance in meters.
        /// </summary>
        double SlopeDistanceMin
        {
            // The value is in meters. It is the lower bound of the slope distance accepted for
            // calibration.
            get;
        }

        /// <summary>
        /// Calibration gives its maximum requirements for the calibrations of the slope distance in meters.
        /// </summary>
        double SlopeDistanceMax
        {
            // The value is in meters. It is the upper bound of the slope distance accepted for
            // calibration.
            get;
        }
    }
}
