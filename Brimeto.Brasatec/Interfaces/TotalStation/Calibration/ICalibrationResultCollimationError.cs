using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The calibration result holding the collimation error found by <see cref="CollimationErrorCalibration"/>.
    /// </summary>
    public interface ICalibrationResultCollimationError
        : ICalibrationResult, ICollimationError
    {
    }
}
