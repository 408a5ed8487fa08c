namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Identifies a kind of calibration. The instances are static keys, compared by reference;
    /// sensor-specific keys are the static fields of derived classes (for example
    /// CalibrationTypeTotalStation).
    /// </summary>
    public class CalibrationType
    {
        /// <summary>
        /// No calibration.
        /// </summary>
        public static readonly CalibrationType None = new CalibrationType("None");

        /// <summary>
        /// The calibration of the tilt sensor.
        /// </summary>
        public static readonly CalibrationType<TiltSensorCalibration> TiltSensorCalibration =
            new CalibrationType<TiltSensorCalibration>("TiltSensorCalibration");

        /// <summary>
        /// The calibration of the magnetometer.
        /// </summary>
        public static readonly CalibrationType<MagnetometerCalibration> MagnetometerCalibration =
            new CalibrationType<MagnetometerCalibration>("MagnetometerCalibration");

        /// <summary>
        /// The alignment of the magnetometer.
        /// </summary>
        public static readonly CalibrationType<CalibrationContainer> MagnetometerAlignment =
            new CalibrationType<CalibrationContainer>("MagnetometerAlignment");

        /// <summary>
        /// The name of the calibration type.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationType"/> class.
        /// </summary>
        /// <param name="name">The name of the calibration type.</param>
        protected CalibrationType(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the calibration type.
        /// </summary>
        /// <returns>The name.</returns>
        public override string ToString()
        {
            return name;
        }
    }
}
