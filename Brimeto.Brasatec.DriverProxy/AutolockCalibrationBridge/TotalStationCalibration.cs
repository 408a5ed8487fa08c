using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Calibration;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// Calibration interface of the total station: besides the common calibrations it builds the
    /// compensator, autolock and collimation error calibrations.
    /// </summary>
    internal class TotalStationCalibration : BrasatecCalibration
    {
        private readonly TotalStationSensor sensor;

        public TotalStationCalibration(TotalStationSensor sensor, IBrasatecInterfaceProxy interfaceProxy)
            : base(sensor, interfaceProxy)
        {
            this.sensor = sensor;
        }

        /// <summary>
        /// Each native downcast gives null for a container of another type; a container none of
        /// them takes goes to the common calibrations.
        /// </summary>
        protected override CalibrationContainer MapCalibration(ICalibrationContainerProxy calibrationContainerProxy)
        {
            var compensator = ITiltCompensatorCalibrationProxy.getTiltCompensatorCalibration(calibrationContainerProxy);
            if (compensator != null)
                return new CompensatorCalibrationAdapter(sensor, compensator);
            var autolockAutomatic = IAutolockAutomaticCalibrationProxy.getAutolockAutomaticCalibration(calibrationContainerProxy);
            if (autolockAutomatic != null)
                return new AutolockCalibration2(sensor, autolockAutomatic);
            var autolock = IAutolockCalibrationProxy.getAutolockCalibration(calibrationContainerProxy);
            if (autolock != null)
                return new AutolockCalibrationAdapter(sensor, autolock);
            var collimationError = ICollimationErrorCalibrationProxy.getCollimationErrorCalibration(calibrationContainerProxy);
            if (collimationError != null)
                return new CollimationErrorCalibrationAdapter(sensor, collimationError);
            return base.MapCalibration(calibrationContainerProxy);
        }
    }
}
