namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A <see cref="CalibrationType"/> that names the class of its calibration.
    /// </summary>
    /// <typeparam name="TCalibrationContainer">The class of the calibration.</typeparam>
    public class CalibrationType<TCalibrationContainer> : CalibrationType
        where TCalibrationContainer : CalibrationContainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationType{TCalibrationContainer}"/> class.
        /// </summary>
        /// <param name="name">The name of the calibration type.</param>
        public CalibrationType(string name)
            : base(name)
        {
        }
    }
}
