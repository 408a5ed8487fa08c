/*
 * Adapts the horizontal turn-to parameter of a proxy to TurnToParameterHorizontalAngle, loading
 * the angle once at construction and writing every HorizontalAngle assignment to both the local
 * copy and the proxy.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.Servo;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    internal class TurnToHorizontalAngleAdapter : TurnToParameterHorizontalAngle, IProxyObjectHolder<ITurnToParameterProxy>
    {
        public TurnToHorizontalAngleAdapter(ITurnToParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // ProxyObject must be assigned before this call, which reads through it.
            UpdateFromProxy();
        }

        public override double HorizontalAngle
        {
            get { return base.HorizontalAngle; }
            set
            {
                base.HorizontalAngle = value;
                ITurnToParameterProxy.getTurnToParameterHorizontalAngle(ProxyObject).setHorizontalAngle(value);
            }
        }

        public ITurnToParameterProxy ProxyObject { get; private set; }
        public void UpdateFromProxy()
        {
            // Writes base so a refresh is not echoed back to the proxy.
            base.HorizontalAngle = ITurnToParameterProxy.getTurnToParameterHorizontalAngle(ProxyObject).getHorizontalAngle();
        }
    }
}
