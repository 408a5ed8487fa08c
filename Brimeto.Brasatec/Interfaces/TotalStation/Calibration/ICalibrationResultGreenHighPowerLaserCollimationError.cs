using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The calibration result holding the collimation error of the green high power laser, found by <see cref="GreenHighPowerLaserCalibration"/>.
    /// </summary>
    public interface ICalibrationResultGreenHighPowerLaserCollimationError
        : ICalibrationResult, ICollimationError
    {
    }
}
