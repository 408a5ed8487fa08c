/*
 * Forwards reads and writes of the horizontal angle offset to the simulator, with a sensor error
 * check before each call. The offset is passed through unchanged, with no range check in this
 * class.
 */
namespace Brimeto.Brasatec.Driver.MockTotalStation.Features
{
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;

    public class BrasatecHorizontalAngleAdjustment : BrasatecHorizontalAngleAdjustmentBase
    {
        private readonly MockSensor sensor;

        public BrasatecHorizontalAngleAdjustment(MockSensor sensor)
        {
            this.sensor = sensor;
        }

        public override void SetHorizontalAngleOffset(double horizontalAngleOffset)
        {
            this.sensor.ThrowSensorErrors();

            // The simulator holds the offset, so GetHorizontalAngleOffset returns whatever was
            // last stored there.
            this.sensor.Simulator.SetHorizontalAngleAdjustment(horizontalAngleOffset);
        }

        public override double GetHorizontalAngleOffset()
        {
            this.sensor.ThrowSensorErrors();

            return this.sensor.Simulator.GetHorizontalAngleAdjustment();
        }
    }
}
