using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// The reticle brightness of the telescope over the native proxy.
    /// </summary>
    internal class ReticleAdapter : BrasatecReticleBase
    {
        private readonly IBrasatecReticleProxy reticle;

        /// <summary>
        /// The proxy is looked up once and both methods call it directly.
        /// </summary>
        public ReticleAdapter(TotalStationSensor sensor, IBrasatecInterfaceProxy proxy)
        {
            reticle = IBrasatecReticleProxy.getBrasatecReticle(proxy);
        }

        /// <summary>
        /// level is passed through unchanged; this class enforces no range on it.
        /// </summary>
        public override void SetReticleBrightness(int level)
        {
            reticle.setReticleBrightness(level);
        }

        public override int GetReticleBrightness()
        {
            return reticle.getReticleBrightness();
        }
    }
}
