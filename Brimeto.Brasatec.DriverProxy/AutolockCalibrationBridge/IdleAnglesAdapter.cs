using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// The angles of the idle instrument over the native proxy.
    /// </summary>
    internal class IdleAnglesAdapter : BrasatecIdleAnglesBase
    {
        private readonly IBrasatecIdleAnglesProxy idleAngles;

        public IdleAnglesAdapter(TotalStationSensor sensor, IBrasatecInterfaceProxy proxy)
        {
            idleAngles = IBrasatecIdleAnglesProxy.getBrasatecIdleAngles(proxy);
        }

        public override SphericalAngles GetIdleAngles()
        {
            SphericalAnglesProxy angles = idleAngles.getIdleAngles();
            return new SphericalAngles(angles.getHorizontalAngle(), angles.getVerticalAngle());
        }

        public override void StartStreamingIdleAngles()
        {
            idleAngles.startStreamingIdleAngles();
        }

        public override void StopStreamingIdleAngles()
        {
            idleAngles.stopStreamingIdleAngles();
        }
    }
}
