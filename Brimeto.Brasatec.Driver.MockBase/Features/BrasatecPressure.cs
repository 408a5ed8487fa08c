using System;
using Brimeto.Brasatec.DriverCommon.Interfaces;

namespace Brimeto.Brasatec.Driver.MockBase.Features
{
    /// <summary>
    /// BrasatecPressure implementation which calculates random pressure values.
    /// </summary>
    public class BrasatecPressure : BrasatecPressureBase
    {
        private readonly MockSensorBase _sensor;

        /// <summary>
        /// Create a new BrasatecPressure instance.
        /// </summary>
        /// <param name="sensor">sensor which uses this intstance.</param>
        public BrasatecPressure(MockSensorBase sensor)
        {
            _sensor = sensor;
        }

        /// <summary>
        /// Gets an atmospheric pressure value.
        /// </summary>
        /// <returns>A random atmospheric pressure value in range 950-1050 hPa</returns>
        public override double GetPressure()
        {
            _sensor.ThrowSensorErrors(true);
            // NextDouble is in [0, 1), so the result spans [950, 1050); e.g. 0.75 gives 1025 hPa.
            // A new Random per call is time-seeded, so rapid calls can return equal values.
            return (new Random().NextDouble() - 0.5) * 100.0 + 1000.0;
        }
    }
}
