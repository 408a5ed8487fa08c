/*
 * Turns a native calibration step proxy into the matching step wrapper and gives each wrapper the
 * owning ProxySensor. Manual, automatic and result steps are mapped; any other type throws
 * ArgumentOutOfRangeException, so one unexpected native step makes the calibration Steps getters
 * that call it fail.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration
{
    using Interfaces.Calibration;
    using Wrapper;

    public class StepMapper
    {
        protected readonly ProxySensor ProxySensor;

        public StepMapper(ProxySensor proxySensor)
        {
            ProxySensor = proxySensor;
        }

        public virtual ICalibrationStep MapStep(ICalibrationStepProxy step)
        {
            switch (step.getType())
            {
                case CalibrationStepTypeProxy.CST_Manual:
                    return new CalibrationStepManual(ProxySensor, step);
                case CalibrationStepTypeProxy.CST_Automatic:
                    return new CalibrationStepAutomatic(ProxySensor, step);
                case CalibrationStepTypeProxy.CST_Result:
                    return new CalibrationStepResult(ProxySensor, step);
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }
    }
}
