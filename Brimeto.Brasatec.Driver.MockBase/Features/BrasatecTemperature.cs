/*
 * Mock temperature reading: after the sensor's error check it returns 20.0 plus random noise.
 */
namespace Brimeto.Brasatec.Driver.MockBase.Features
{
    using System;
    
    using Brimeto.Brasatec.DriverCommon.Interfaces;

    public class BrasatecTemperature : BrasatecTemperatureBase
    {
        private readonly MockSensorBase sensor;

        public BrasatecTemperature(MockSensorBase sensor)
        {
            this.sensor = sensor;
        }

        public override double GetTemperature()
        {
            this.sensor.ThrowSensorErrors(true);

            const double mockedTemperature = 20.0;

            var random = new Random();

            // NextDouble lies in [0, 1), so this spans [-1, 1) and the result [19, 21); for
            // example 0.75 gives 0.5 and 20.5.
            double randomValue = (random.NextDouble() - 0.5) * 2.0;

            return mockedTemperature + randomValue;
        }
    }
}
