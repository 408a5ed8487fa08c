using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The interface for the result of the auto focus calibration.
    /// </summary>
    public interface ICalibrationResultAutoFocusOffset
        : ICalibrationResult
    {
        /// <summary>
        /// Gets the offset value to adjust the focuser based on the face 1 of the
        /// instrument in seconds.
        /// </summary>
        double OffsetFace1
        {
            // The unit is seconds, unlike the radians used by the angle interfaces.
            get;
        }

        /// <summary>
        /// Gets the offset value to adjust the focuser based on the face 2 of the
        /// instrument in seconds.
        /// </summary>
        double OffsetFace2
        {
            // This is given separately for face 2 because the offset may differ between faces.
            get;
        }
    }
}
