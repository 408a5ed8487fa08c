namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
    using Brimeto.Brasatec.Interfaces.Calibration;
    using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

    /// <summary>
    /// CalibrationResultGreenHighPowerLaserCollimationError contains the collimation error angles (horizontal and vertical)
    /// when calibrating for the collimation error in High power mode for the green high power laser pointer.
    /// </summary>
    public class CalibrationResultGreenHighPowerLaserCollimationError : CollimationErrorBase, ICalibrationResultGreenHighPowerLaserCollimationError
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationResultGreenHighPowerLaserCollimationError"/> class.
        /// </summary>
        /// <param name="horizontalAngle">
        /// Horizontal angle.
        /// </param>
        /// <param name="verticalAngle">
        /// Vertical angle.
        /// </param>
        public CalibrationResultGreenHighPowerLaserCollimationError(double horizontalAngle, double verticalAngle)
            : base(horizontalAngle, verticalAngle)
        {
        }

        /// <summary>
        /// Gets the calibration result type
        /// </summary>
        public CalibrationResultType CalibrationResultType
        {
            get
            {
                // The storage is shared with the other collimation errors; only this tag tells
                // this result apart from them.
                return CalibrationResultTypeTotalStation.GreenHighPowerLaserCollimationError;
            }
        }
    }
}
