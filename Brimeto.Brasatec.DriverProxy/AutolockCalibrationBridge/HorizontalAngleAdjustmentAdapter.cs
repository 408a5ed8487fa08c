using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// The horizontal angle offset of the instrument over the native proxy.
    /// </summary>
    internal class HorizontalAngleAdjustmentAdapter : BrasatecHorizontalAngleAdjustmentBase
    {
        private readonly IBrasatecHorizontalAngleAdjustmentProxy horizontalAngleAdjustment;

        /// <summary>
        /// The native adjustment object is fetched once here; both accessors below go through it.
        /// </summary>
        public HorizontalAngleAdjustmentAdapter(TotalStationSensor sensor, IBrasatecInterfaceProxy proxy)
        {
            horizontalAngleAdjustment = IBrasatecHorizontalAngleAdjustmentProxy.getBrasatecHorizontalAngleAdjustment(proxy);
        }

        /// <summary>
        /// The offset is passed through unchanged; units and allowed range are those of the native
        /// call.
        /// </summary>
        public override void SetHorizontalAngleOffset(double horizontalAngleOffset)
        {
            horizontalAngleAdjustment.setHorizontalAngleOffset(horizontalAngleOffset);
        }

        public override double GetHorizontalAngleOffset()
        {
            // Each call reads the current value from the native side; nothing is cached here.
            return horizontalAngleAdjustment.getHorizontalAngleOffset();
        }
    }
}
