/*
 * Exposes the vision-specific key of the parameter that implements it.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
    public interface ICalibrationParameterVision
    {
        CalibrationParameterTypeVision Type { get; }
    }
}
