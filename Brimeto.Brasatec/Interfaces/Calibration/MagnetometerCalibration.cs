namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// The calibration of the magnetometer, in one manual step.
    /// </summary>
    public abstract class MagnetometerCalibration : CalibrationContainer
    {
        /// <summary>
        /// Gets the calibration type.
        /// </summary>
        public override CalibrationType Type
        {
            get { return CalibrationType.MagnetometerCalibration; }
        }

        /// <summary>
        /// Rotate the sensor in all three axes.
        /// </summary>
        public ICalibrationStepManual Step1Rotate3D { get; protected set; }
    }
}
