/*
 * Adds a read-only laser offset to the direct-reflex target, read from the device's
 * high-power-laser proxy. Laser-pointer control is inherited from DirectReflexTarget.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class DirectReflexHighPowerLaserTarget : DirectReflexTarget,
                                                      IDirectReflexHighPowerLaserTarget
    {

        protected internal DirectReflexHighPowerLaserTarget(ITargetProxy target,TargetType targetType)
            : base(target, targetType)
        {
        }

        public double LaserOffset
        {
            // Nothing is cached: each read fetches the proxy from ProxyObject and then queries the
            // device.
            get { return ITargetProxy.getDirectReflexHighPowerLaserTarget(ProxyObject).getLaserOffset(); }
        }
    }
}
