/*
 * Mock sensor-property source: each enumeration of Properties first runs the sensor's error check,
 * then yields four fixed model, serial number, firmware and name properties.
 */
namespace Brimeto.Brasatec.Driver.MockBase.Features
{
    using System.Collections.Generic;

    using Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties;
    using Brimeto.Brasatec.Interfaces.SensorProperties;

    public class BrasatecSensorProperties : BrasatecSensorPropertiesBase
    {
        private readonly MockSensorBase sensor;

        public BrasatecSensorProperties(MockSensorBase sensor)
        {
            this.sensor = sensor;
        }

        protected override IEnumerable<ISensorProperty> Properties
        {
            get
            {
                // As the getter is an iterator, this check runs when enumeration starts rather
                // than when the property is read.
                this.sensor.ThrowSensorErrors(true);

                yield return new SensorModelProperty { Value = "001" };
                yield return new SensorSerialNumberProperty { Value = "0815" };
                yield return new SensorFirmwareProperty { Value = "4711" };
                yield return new SensorNameProperty { Value = "Mock" };
            }
        }
    }
}
