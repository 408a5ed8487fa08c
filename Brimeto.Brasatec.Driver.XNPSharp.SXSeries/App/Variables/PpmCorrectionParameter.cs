/*
 * Supplies the two PPM correction values the base class asks for by reading them from the
 * connected instrument. Each getter checks the connection first, then returns the instrument's
 * Latitude or Longitude property as given.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces;

namespace App.Variables
{
    internal class PpmCorrectionParameter : BrasatecPpmCorrectionParameterBase
    {
        private readonly XnpCameraSensor sensor;

        public PpmCorrectionParameter(XnpCameraSensor sensor)
        {
            this.sensor = sensor;
        }

        public override double CarrierWaveLength
        {
            get
            {
                this.sensor.CheckConnected();
                return this.sensor.Instrument.Latitude;
            }
        }

        public override double RefractiveIndex
        {
            get
            {
                this.sensor.CheckConnected();
                return this.sensor.Instrument.Longitude;
            }
        }
    }
}
