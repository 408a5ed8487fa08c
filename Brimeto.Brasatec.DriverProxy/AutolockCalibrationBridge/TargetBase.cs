/*
 * Acts as the base for target wrappers, holding the device proxy and the public target type given
 * at construction. It exposes the proxy through IProxyObjectHolder so that
 * TotalStationTargets.SetTarget can pass it back to the device. UpdateFromProxy refreshes nothing.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
    internal class TargetBase : ITarget, IProxyObjectHolder<ITargetProxy>
    {
        public TargetType TargetType { get; private set; }

        public ITargetProxy ProxyObject { get; private set; }

        protected TargetBase(ITargetProxy proxyObject, TargetType targetType)
        {
            TargetType = targetType;
            ProxyObject = proxyObject;
        }

        public void UpdateFromProxy()
        {
            return;
        }
    }
}
