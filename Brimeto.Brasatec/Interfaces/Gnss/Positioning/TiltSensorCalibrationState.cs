namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The calibration state of the tilt sensor.
    /// </summary>
    public enum TiltSensorCalibrationState
    {
        /// <summary>
        /// The sensor is calibrated.
        /// </summary>
        Calibrated,

        /// <summary>
        /// The tilt sensor needs a calibration.
        /// </summary>
        NeedsTiltCalibration,

        /// <summary>
        /// The magnetometer needs a calibration.
        /// </summary>
        NeedsMagnetometerCalibration,

        /// <summary>
        /// The sensor needs a calibration.
        /// </summary>
        NeedsCalibration,

        /// <summary>
        /// The calibration has expired.
        /// </summary>
        CalibrationExpired
    }
}
