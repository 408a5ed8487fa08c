using Brimeto.Brasatec.DriverCommon.Interfaces;

namespace Brimeto.Brasatec.Driver.MockBase.Features
{
    /// <summary>
    /// An BrasatecPpmCorrectionParameter implementation that returns fixed mock values.
    /// </summary>
    public class BrasatecPpmCorrectionParameter : BrasatecPpmCorrectionParameterBase
    {
        private MockSensorBase _sensor;

        /// <summary>
        /// Create a new BrasatecPpmCorrectionParameter instance.
        /// </summary>
        /// <param name="sensor">sensor which uses this intstance.</param>
        public BrasatecPpmCorrectionParameter(MockSensorBase sensor)
        {
            _sensor = sensor;
        }

        /// <summary>
        /// Gets carrier wave length of the sensor [um].
        /// </summary>
        /// <returns>Carrier wave length [um].</returns>
        public override double CarrierWaveLength
        {
            // Sensor errors are checked on every read, so an error state makes the fixed value
            // unreachable.
            get
            {
                _sensor.ThrowSensorErrors(true);
                // A fixed value; the sensor is never queried.
                return 80.123;
            }
        }

        /// <summary>
        /// Gets refractive index of the lens.
        /// </summary>
        /// <returns>Refractive index of the lens.</returns>
        public override double RefractiveIndex
        {
            get
            {
                _sensor.ThrowSensorErrors(true);
                // Also fixed and independent of any sensor state beyond the error check.
                return 270.1;
            }
        }
    }
}
