/*
 * Reports pressure by forwarding each request to the instrument after a connection check; the
 * value is returned unchanged and nothing is cached.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces;

namespace App.Variables
{
    internal class PressureSensor : BrasatecPressureBase
    {
        private readonly XnpCameraSensor sensor;

        public PressureSensor(XnpCameraSensor sensor)
        {
            this.sensor = sensor;
        }

        public override double GetPressure()
        {
            this.sensor.CheckConnected();
            return this.sensor.Instrument.GetPressure();
        }
    }
}
