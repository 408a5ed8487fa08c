using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// The calibration result holding the trunnion axis error found by <see cref="TrunnionAxisErrorCalibration"/>.
    /// </summary>
    public interface ICalibrationResultTrunnionAxisError
        : ICalibrationResult, ITrunnionAxisError
    {
    }
}
