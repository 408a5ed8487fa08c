namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

    /// <summary>
    /// Tracker collimation error.
    /// </summary>
    public class TrackerCollimationError : CollimationErrorBase, ITrackerCollimationError
    {
        /// <summary>
        /// Constructs TrackerCollimationError.
        /// </summary>
        /// <param name="horizontalAngle">
        /// Horizontal collimation error.
        /// </param>
        /// <param name="verticalAngle">
        /// Vertical collimation error.
        /// </param>
        public TrackerCollimationError(double horizontalAngle, double verticalAngle)
            : base(horizontalAngle, verticalAngle)
        {
        }
    }
}
