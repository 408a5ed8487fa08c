namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

    /// <summary>
    /// Optical collimation error.
    /// </summary>
    public class OpticalCollimationError : CollimationErrorBase, IOpticalCollimationError
    {
        /// <summary>
        /// Constructs OpticalCollimationError.
        /// </summary>
        /// <param name="horizontalAngle">
        /// Horizontal collimation error.
        /// </param>
        /// <param name="verticalAngle">
        /// Vertical collimation error.
        /// </param>
        public OpticalCollimationError(double horizontalAngle, double verticalAngle)
            : base(horizontalAngle, verticalAngle)
        {
        }
    }
}
