/*
 * Exposes one autolock calibration, built once per host from the mock sensor, as the only item of
 * the Calibrations sequence.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Driver.MockTotalStation;
using Brimeto.Brasatec.Driver.MockTotalStation.Features;
using Brimeto.Brasatec.DriverCommon.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Adapters
{
    internal class CalibrationHost : BrasatecCalibrationBase
    {
        private readonly MockSensor _sensor;
        private AutolockCalibration _autolockCalibration;

        public CalibrationHost(MockSensor sensor)
        {
            _sensor = sensor;
            // Passing this host lets the calibration set and reset its active calibration type
            // during a run.
            _autolockCalibration = new AutolockCalibration(sensor, this);
        }

        protected override IEnumerable<CalibrationContainer> Calibrations
        {
            get
            {
                yield return _autolockCalibration;
            }
        }
    }
}
