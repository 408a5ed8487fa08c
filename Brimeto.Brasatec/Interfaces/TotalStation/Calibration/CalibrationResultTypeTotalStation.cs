/*
 * Gathers the total station's calibration result types as static read-only instances, each tying a
 * result interface to a display name. Callers reference these fields and never create instances of
 * the class.
 */
using Brimeto.Brasatec.Interfaces.Calibration;


namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The class contains all possible calibration result types for the total station.
    /// </summary>
    public class CalibrationResultTypeTotalStation
        : CalibrationResultType
    {
        /// <summary>
        /// The private constructor blocks instances from outside the class. The entries below are
        /// typed with the generic result type, not with this class.
        /// </summary>
        private CalibrationResultTypeTotalStation()
            : base("name")
        {

        }

        /// <summary>
        /// The type argument names the result interface for this entry.
        /// </summary>
        public static readonly CalibrationResultType<ICalibrationResultCollimationError> CollimationError =
            new CalibrationResultType<ICalibrationResultCollimationError>("Collimation Error");

        public static readonly CalibrationResultType<ICalibrationResultTrunnionAxisError> TrunnionAxisError =
            new CalibrationResultType<ICalibrationResultTrunnionAxisError>("Trunnion Axis Error");

        public static readonly CalibrationResultType<ICalibrationResultGreenHighPowerLaserCollimationError> GreenHighPowerLaserCollimationError =
             new CalibrationResultType<ICalibrationResultGreenHighPowerLaserCollimationError>("Green High Power Laser Collimation Error");

        public static readonly CalibrationResultType<ICalibrationResultAutoFocusOffset> AutoFocusOffset =
            new CalibrationResultType<ICalibrationResultAutoFocusOffset>("AutoFocus Offset");
    }
}
