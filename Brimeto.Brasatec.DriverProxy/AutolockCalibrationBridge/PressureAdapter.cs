using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// The instrument's air pressure over the native proxy.
    /// </summary>
    internal class PressureAdapter : BrasatecPressureBase
    {
        private readonly IBrasatecPressureProxy pressure;

        /// <summary>
        /// The proxy is looked up once. GetPressure calls it on every call and keeps no value.
        /// </summary>
        public PressureAdapter(TotalStationSensor sensor, IBrasatecInterfaceProxy proxy)
        {
            pressure = IBrasatecPressureProxy.getBrasatecPressure(proxy);
        }

        public override double GetPressure()
        {
            return pressure.getPressure();
        }
    }
}
