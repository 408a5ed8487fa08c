namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

    /// <summary>
    /// Green high power laser collimation deviation.
    /// </summary>
    public class GreenHighPowerLaserCollimationError : CollimationErrorBase, IGreenHighPowerLaserCollimationError
    {
        /// <summary>
        /// Constructs GreenHighPowerLaserCollimationError.
        /// </summary>
        /// <param name="horizontalAngle">
        /// Horizontal collimation error.
        /// </param>
        /// <param name="verticalAngle">
        /// Vertical collimation error.
        /// </param>
        public GreenHighPowerLaserCollimationError(double horizontalAngle, double verticalAngle)
            : base(horizontalAngle, verticalAngle)
        {
        }
    }
}
