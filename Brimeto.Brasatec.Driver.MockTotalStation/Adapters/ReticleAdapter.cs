/*
 * Keeps the mock reticle brightness in a local field that starts at 0. Each read is preceded by a
 * sensor error check. Each write is validated to the inclusive range 0 to 100, then checked for
 * sensor errors and stored after a simulated wait.
 */
using System;

namespace Adapters
{
    using Brimeto.Brasatec.Driver.MockBase;
    using Brimeto.Brasatec.Driver.MockTotalStation;
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;

    internal class ReticleAdapter : BrasatecReticleBase
    {
        private readonly MockSensor sensor;

        private int reticleBrightness;

        public ReticleAdapter(MockSensor sensor)
            : base()
        {
            this.reticleBrightness = 0;
            this.sensor = sensor;
        }

        public override int GetReticleBrightness()
        {
            this.sensor.ThrowSensorErrors(true);

            return this.reticleBrightness;
        }

        public override void SetReticleBrightness(int level)
        {
            // The range checks come before the sensor error check, so an out-of-range level is
            // reported as an argument error even when the sensor has errors.
            if (level < 0)
            {
                throw new ArgumentOutOfRangeException("level", "Level must not be negative.");
            }

            if (level > 100)
            {
                throw new ArgumentOutOfRangeException("level", "Level must not be greater than 100.");
            }

            this.sensor.ThrowSensorErrors();

            MockSimulatorBase.WaitTimeOut(500);

            // Stored only after the wait, so a read during the wait still returns the previous
            // level.
            this.reticleBrightness = level;
        }
    }
}
