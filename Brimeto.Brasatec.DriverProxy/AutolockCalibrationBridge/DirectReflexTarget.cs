/*
 * Wraps a direct-reflex target and turns its laser pointer on and off through the device's
 * direct-reflex proxy. That proxy is looked up from ProxyObject on every get and set.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class DirectReflexTarget : TargetBase,
                                        IDirectReflexTarget
    {
        protected internal DirectReflexTarget(ITargetProxy target, TargetType targetType)
            : base(target, targetType)
        {
        }

        public bool UseLaserPointer
        {
            get { return ITargetProxy.getDirectReflexTarget(ProxyObject).getLaserPointerActive(); }
            set { ITargetProxy.getDirectReflexTarget(ProxyObject).setLaserPointerActive(value); }
        }

        public bool IsLaserSupported
        {
            // A constant that is not asked from the device, so the derived advanced and
            // high-power-laser targets also report true.
            get { return true; }
        }
    }
}
