/*
 * Supplies a mock sensor's properties by overriding the base class's property sequence: each
 * enumeration first calls the sensor's ThrowSensorErrors, then yields four properties with fixed
 * values.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties;
using Brimeto.Brasatec.Interfaces.SensorProperties;
using System;
using System.Collections.Generic;

namespace MockScanner
{
    [Obsolete]
    class MockSensorProperties : BrasatecSensorPropertiesBase
    {
        private readonly MockSensor _sensor;

        public MockSensorProperties(MockSensor sensor)
        {
            // The sensor is stored without a check, so a null argument surfaces only once
            // Properties is enumerated.
            _sensor = sensor;
        }

        protected override System.Collections.Generic.IEnumerable<ISensorProperty> Properties
        {
            get
            {
                // Inside an iterator, this call runs when enumeration starts rather than when
                // Properties is read, and it runs again on each new enumeration.
                _sensor.ThrowSensorErrors();
                yield return new SensorFirmwareProperty { Value = "42" };
                yield return new SensorModelProperty { Value = "002" };
                yield return new SensorNameProperty { Value = "MockScanner" };
                yield return new SensorSerialNumberProperty { Value = "14432" };
            }
        }
    }
}
