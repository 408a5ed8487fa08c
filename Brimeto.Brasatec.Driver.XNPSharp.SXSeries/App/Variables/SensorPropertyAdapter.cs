/*
 * Supplies the base class's sensor properties by reading firmware, model, name and serial number
 * from the connected instrument.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties;
using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace App.Variables {
    internal class SensorPropertyAdapter : BrasatecSensorPropertiesBase {
        private readonly XnpCameraSensor sensor;

        public SensorPropertyAdapter(XnpCameraSensor sensor) {
            this.sensor = sensor;
        }

        /// <summary>
        /// Because this is an iterator, the connection check runs only when enumeration starts.
        /// Each instrument read happens as its property is reached, so every enumeration queries
        /// the instrument again.
        /// </summary>
        protected override IEnumerable<ISensorProperty> Properties {
            get {
                this.sensor.CheckConnected();
                yield return new SensorFirmwareProperty() { Value = this.sensor.Instrument.GetFirmware() };
                yield return new SensorModelProperty() { Value = this.sensor.Instrument.GetModel() };
                yield return new SensorNameProperty() { Value = this.sensor.Instrument.GetInstrumentName() };
                yield return new SensorSerialNumberProperty() { Value = this.sensor.Instrument.GetSerialNumber() };
            }
        }
    }
}
