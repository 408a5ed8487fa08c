/*
 * Exposes the advanced direct-reflex settings, weak-signal use and the search range with its
 * limits, by forwarding each property to the device's advanced-target proxy. Laser-pointer control
 * is inherited from DirectReflexTarget.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class DirectReflexAdvancedTarget : DirectReflexTarget, 
                                                IDirectReflexAdvancedTarget
    {
        protected internal DirectReflexAdvancedTarget(ITargetProxy target, TargetType targetType)
            : base(target, targetType)
        {
        }

        public bool UseWeakSignal
        {
            get { return AdvancedTargetProxy.isUsingWeakSignal(); }
            set { AdvancedTargetProxy.useWeakSignal(value); }
        }

        /// <summary>
        /// Only a getter: the device supplies this bound and the next one, while DRSearchRangeMin
        /// and DRSearchRangeMax below can also be written.
        /// </summary>
        public double DRSearchRangeMinLimit
        {
            get { return AdvancedTargetProxy.getDRSearchRangeMinLimit(); }
        }

        public double DRSearchRangeMaxLimit
        {
            get { return AdvancedTargetProxy.getDRSearchRangeMaxLimit(); }
        }

        public double DRSearchRangeMin
        {
            get { return AdvancedTargetProxy.getDRSearchRangeMin(); }
            set { AdvancedTargetProxy.setDRSearchRangeMin(value); }
        }

        public double DRSearchRangeMax
        {
            get { return AdvancedTargetProxy.getDRSearchRangeMax(); }
            set { AdvancedTargetProxy.setDRSearchRangeMax(value); }
        }

        /// <summary>
        /// Looks the advanced proxy up from ProxyObject on every access instead of keeping it in a
        /// field, so each getter and setter above makes a lookup and then one device call.
        /// </summary>
        private IDirectReflexAdvancedTargetProxy AdvancedTargetProxy
        {
            get { return ITargetProxy.getDirectReflexAdvancedTarget(ProxyObject); }
        }
    }
}
