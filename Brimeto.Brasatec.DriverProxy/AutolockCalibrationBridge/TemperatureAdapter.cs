using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// The instrument's temperature over the native proxy.
    /// </summary>
    internal class TemperatureAdapter : BrasatecTemperatureBase
    {
        private readonly IBrasatecTemperatureProxy temperature;

        public TemperatureAdapter(TotalStationSensor sensor, IBrasatecInterfaceProxy proxy)
        {
            temperature = IBrasatecTemperatureProxy.getBrasatecTemperature(proxy);
        }

        public override double GetTemperature()
        {
            return temperature.getTemperature();
        }
    }
}
