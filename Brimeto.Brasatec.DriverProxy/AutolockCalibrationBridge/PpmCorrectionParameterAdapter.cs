using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// The parameters of the instrument's PPM correction over the native proxy.
    /// </summary>
    internal class PpmCorrectionParameterAdapter : BrasatecPpmCorrectionParameterBase
    {
        private readonly IBrasatecPpmCorrectionParameterProxy ppmCorrectionParameter;

        /// <summary>
        /// The native proxy is looked up once here. No value is cached, so each property get calls
        /// the proxy anew.
        /// </summary>
        public PpmCorrectionParameterAdapter(TotalStationSensor sensor, IBrasatecInterfaceProxy proxy)
        {
            ppmCorrectionParameter = IBrasatecPpmCorrectionParameterProxy.getBrasatecPpmCorrectionParameter(proxy);
        }

        /// <summary>
        /// Read through the proxy on every access.
        /// </summary>
        public override double CarrierWaveLength
        {
            get { return ppmCorrectionParameter.getCarrierWaveLength(); }
        }

        public override double RefractiveIndex
        {
            get { return ppmCorrectionParameter.getRefractiveIndex(); }
        }
    }
}
