namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
    using Brimeto.Brasatec.Interfaces.Calibration;
    using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

    /// <summary>
    /// Optical collimation.
    /// </summary>
    public class CalibrationResultCollimationError : CollimationErrorBase, ICalibrationResultCollimationError
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationResultCollimationError"/> class.
        /// </summary>
        /// <param name="horizontalAngle">
        /// Horizontal optical collimation.
        /// </param>
        /// <param name="verticalAngle">
        /// Vertical optical collimation.
        /// </param>
        public CalibrationResultCollimationError(double horizontalAngle, double verticalAngle)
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
                // The angle storage is inherited from CollimationErrorBase; this class adds only
                // the fixed result type.
                return CalibrationResultTypeTotalStation.CollimationError;
            }
        }
    }
}
