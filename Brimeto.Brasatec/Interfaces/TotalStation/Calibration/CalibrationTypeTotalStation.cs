/*
 * Defines the total station's calibration types as static read-only instances, each tying a
 * calibration container class to a display name. Each container's Type override returns one of
 * these; for example, AutolockCalibrationAutomatic returns AutolockAutomatic.
 */
using Brimeto.Brasatec.Interfaces.Calibration;


namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The class contains all possible calibration types for the total station.
    /// </summary>
    public class CalibrationTypeTotalStation
        : CalibrationType
    {
        /// <summary>
        /// Being private, this constructor stops outside code from creating more instances, while
        /// passing the given name to the base type.
        /// </summary>
        private CalibrationTypeTotalStation(string name) : base(name)
        {

        }

        public static readonly CalibrationType<CompensatorCalibration> Compensator =
            new CalibrationType<CompensatorCalibration>("Compensator");

        public static readonly CalibrationType<AutolockCalibration> Autolock =
            new CalibrationType<AutolockCalibration>("Autolock");

        /// <summary>
        /// Returned by AutolockCalibrationAutomatic.Type.
        /// </summary>
        public static readonly CalibrationType<AutolockCalibrationAutomatic> AutolockAutomatic =
            new CalibrationType<AutolockCalibrationAutomatic>("Autolock automatic");

        /// <summary>
        /// Returned by CollimationErrorCalibration.Type; this name has no space, unlike the first
        /// three.
        /// </summary>
        public static readonly CalibrationType<CollimationErrorCalibration> CollimationError =
            new CalibrationType<CollimationErrorCalibration>("CollimationError");

        public static readonly CalibrationType<TrunnionAxisErrorCalibration> TrunnionAxisError =
            new CalibrationType<TrunnionAxisErrorCalibration>("TrunnionAxisError");

        public static readonly CalibrationType<GreenHighPowerLaserCalibration> GreenHighPowerLaser
            = new CalibrationType<GreenHighPowerLaserCalibration>("GreenHighPowerLaser");

        public static readonly CalibrationType<AutoFocusCalibration> AutoFocus
            = new CalibrationType<AutoFocusCalibration>("AutoFocus");

    }
}
