namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
    using Brimeto.Brasatec.Interfaces.Calibration;
    using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

    /// <summary>
    /// Trunnion axis error.
    /// </summary>
    public class CalibrationResultTrunnionAxisError : TrunnionAxisError, ICalibrationResultTrunnionAxisError
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationResultTrunnionAxisError"/> class.
        /// </summary>
        /// <param name="angle">
        /// Trunnion axis error angle.
        /// </param>
        public CalibrationResultTrunnionAxisError(double angle)
            : base(angle)
        {
        }

        /// <summary>
        /// Gets the calibration result type
        /// </summary>
        public CalibrationResultType CalibrationResultType
        {
            get
            {
                // The inherited Angle keeps its public setter, so this result can still be changed
                // after it is created.
                return CalibrationResultTypeTotalStation.TrunnionAxisError;
            }
        }
    }
}
