namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// The calibration of the tilt sensor, in one automatic step.
    /// </summary>
    public abstract class TiltSensorCalibration : CalibrationContainer
    {
        /// <summary>
        /// Gets the calibration type.
        /// </summary>
        public override CalibrationType Type
        {
            get { return CalibrationType.TiltSensorCalibration; }
        }

        /// <summary>
        /// Calibrate.
        /// </summary>
        public ICalibrationStepAutomatic Step1Calibrate { get; protected set; }
    }
}
