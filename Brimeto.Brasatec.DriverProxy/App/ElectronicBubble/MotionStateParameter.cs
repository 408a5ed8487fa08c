using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace App.ElectronicBubble
{
    /// <summary>
    /// The motion state positioning parameter. The setter writes locally and then to the receiver;
    /// UpdateFromProxy reads the receiver back.
    /// </summary>
    internal class MotionStateParameter : PositioningParameterMotionState, IProxyObjectHolder<IPositioningParameterProxy>
    {
        /// <summary>
        /// The initial state is read from the receiver at construction, so the proxy must carry a
        /// motion state parameter.
        /// </summary>
        public MotionStateParameter(IPositioningParameterProxy proxy)
            : base(MotionStateMap.Map.MapValueToKey(IPositioningParameterProxy.getPositioningParameterMotionState(proxy).getState()))
        {
            ProxyObject = proxy;
        }

        public override MotionState State
        {
            get { return base.State; }
            set
            {
                base.State = value;
                // The local value is set first, so if the receiver write throws, this object
                // already reports the new state.
                MotionStateProxyObject.setState(MotionStateMap.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Fetched from ProxyObject on every access rather than cached.
        /// </summary>
        private IPositioningParameterMotionStateProxy MotionStateProxyObject
        {
            get { return IPositioningParameterProxy.getPositioningParameterMotionState(ProxyObject); }
        }

        public IPositioningParameterProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            // Writes base.State rather than State, so reading back never sends the value to the
            // receiver again.
            base.State = MotionStateMap.Map.MapValueToKey(MotionStateProxyObject.getState());
        }

        class MotionStateMap : MappingTable<MotionStateMap, MotionState, MotionStateProxy>
        {
            protected override void Fill()
            {
                // This is the only pair, so Moving is the only state the table can translate in
                // either direction.
                Add(MotionState.Moving, MotionStateProxy.MS_Roving);
            }
        }
    }
}
