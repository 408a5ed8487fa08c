/*
 * Mock tilt compensator that keeps the enabled flag in memory, starting disabled, and runs the
 * sensor's error check before every read or change.
 */
namespace Brimeto.Brasatec.Driver.MockBase.Features
{
    using Brimeto.Brasatec.DriverCommon.Interfaces.Tilt;

    public class BrasatecTiltCompensator : BrasatecTiltCompensatorBase
    {
        private readonly MockSensorBase sensor;

        private bool tiltCompensator;

        public BrasatecTiltCompensator(MockSensorBase sensor)
        {
            this.sensor = sensor;
            this.tiltCompensator = false;
        }

        public override bool IsCompensatorEnabled
        {
            get
            {
                // Because the check comes first, a configured sensor error makes even reading the
                // flag throw, and enable or disable then leave it unchanged.
                this.sensor.ThrowSensorErrors();

                return this.tiltCompensator;
            }
        }

        public override void EnableCompensator()
        {
            this.sensor.ThrowSensorErrors();

            this.tiltCompensator = true;
        }

        public override void DisableCompensator()
        {
            this.sensor.ThrowSensorErrors();

            this.tiltCompensator = false;
        }
    }
}
