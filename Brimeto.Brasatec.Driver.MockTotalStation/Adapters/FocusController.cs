/*
 * Stands in for a servo focus drive over a mock sensor: setting a focus distance raises any
 * pending sensor errors, checks the distance, and stores nothing.
 */
using System;

using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.Driver.MockTotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Adapters
{
    internal class FocusController : BrasatecServoFocusBase
    {
        private readonly MockSensor _sensor;

        public FocusController(MockSensor sensor)
        {
            _sensor = sensor;
        }

        public override void SetFocusDistance(double slopeDistance)
        {
            _sensor.ThrowSensorErrors();

            // Zero is rejected along with negative values, so a distance of 0.0 throws.
            if (0 >= slopeDistance)
                throw new ArgumentOutOfRangeException("slopeDistance", "Slope distance must not be negative.");
        }
    }
}
