using Brimeto.Brasatec.DriverCommon.Interfaces.Servo;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace AutolockCalibrationBridge
{
    internal class TurnToVerticalAngleAdapter : TurnToParameterVerticalAngle, IProxyObjectHolder<ITurnToParameterProxy>
    {
        /// <summary>
        /// Base arguments are passed in the base constructor's order, which is not shown here; the
        /// local angle is then loaded from the proxy by calling UpdateFromProxy.
        /// </summary>
        public TurnToVerticalAngleAdapter(ITurnToParameterProxy proxyObject) : base(0.0, System.Math.PI, System.Math.PI, 2*System.Math.PI)
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public override double VerticalAngle
        {
            get { return base.VerticalAngle; }
            set
            {
                base.VerticalAngle = value;
                // Sent only after the base setter accepts the value, so a value it rejects never
                // reaches the proxy.
                ITurnToParameterProxy.getTurnToParameterVerticalAngle(ProxyObject).setVerticalAngle(value);
            }
        }
        public ITurnToParameterProxy ProxyObject { get; private set; }
        public void UpdateFromProxy()
        {
            // Writes to base directly so that a refresh from the proxy does not send the same
            // value back to the device.
            base.VerticalAngle = ITurnToParameterProxy.getTurnToParameterVerticalAngle(ProxyObject).getVerticalAngle();
        }
    }
}
