/*
 * Supplies idle angles from the simulator in two ways. The constructor hooks the simulator's
 * IdleAnglesChanged event to the base class's StreamIdleAngles. Synchronized requests return the
 * simulator's current angles after a sensor error check and a simulated wait of 500.
 */
namespace Adapters
{
    using Brimeto.Brasatec;
    using Brimeto.Brasatec.Driver.MockBase;
    using Brimeto.Brasatec.Driver.MockTotalStation;
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;

    internal class IdleAnglesAdapter : SynchronizedBrasatecIdleAnglesBase
    {
        private readonly MockSensor sensor;

        public IdleAnglesAdapter(MockSensor sensor)
        {
            this.sensor = sensor;
            this.sensor.Simulator.IdleAnglesChanged += this.StreamIdleAngles;
        }

        protected override SphericalAngles GetIdleAnglesSynchronized()
        {
            this.sensor.ThrowSensorErrors();

            MockSimulatorBase.WaitTimeOut(500);

            return this.sensor.Simulator.IdleAngles;
        }
    }
}
