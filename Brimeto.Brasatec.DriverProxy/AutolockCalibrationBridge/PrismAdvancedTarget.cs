using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// A prism target whose working mode can be set and whose lock state is reported.
    /// </summary>
    internal class PrismAdvancedTarget : PrismTarget, IPrismAdvancedTarget
    {
        protected internal PrismAdvancedTarget(ITargetProxy proxyObject, TargetType targetType)
            : base(proxyObject, targetType)
        { }

        /// <summary>
        /// Each get and set fetches the advanced-target view of the proxy again rather than holding
        /// it.
        /// </summary>
        public WorkingMode WorkingMode
        {
            get { return WorkingModeMap.Map.MapValueToKey(ITargetProxy.getPrismAdvancedTarget(ProxyObject).getWorkingMode()); }
            set { ITargetProxy.getPrismAdvancedTarget(ProxyObject).setWorkingMode(WorkingModeMap.Map.MapKeyToValue(value)); }
        }

        public TargetState State
        {
            get { return TargetStateMap.Map.MapValueToKey(ITargetProxy.getPrismAdvancedTarget(ProxyObject).getState()); }
        }

        /// <summary>
        /// Standard on the public side pairs with WM_Manual on the proxy side. Only these two modes
        /// can be mapped in either direction.
        /// </summary>
        private class WorkingModeMap : MappingTable<WorkingModeMap, WorkingMode, WorkingModeProxy>
        {
            protected override void Fill()
            {
                Add(WorkingMode.Standard, WorkingModeProxy.WM_Manual);
                Add(WorkingMode.Autolock, WorkingModeProxy.WM_Autolock);
            }
        }

        private class TargetStateMap : MappingTable<TargetStateMap, TargetState, TargetStateProxy>
        {
        }
    }
}
