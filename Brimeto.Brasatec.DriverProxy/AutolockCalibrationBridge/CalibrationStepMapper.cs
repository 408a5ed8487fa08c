using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// Step mapper of the total station calibrations: result steps deliver the total station
    /// results (collimation, trunnion axis) through <see cref="StepResultMapper"/>.
    /// </summary>
    internal class CalibrationStepMapper : StepMapper
    {
        public CalibrationStepMapper(ProxySensor proxySensor) : base(proxySensor)
        {
        }

        public override ICalibrationStep MapStep(ICalibrationStepProxy step)
        {
            if (step.getType() == CalibrationStepTypeProxy.CST_Result)
                return new StepResultMapper(ProxySensor, step);
            return base.MapStep(step);
        }
    }
}
