/*
 * Exposes an ICommunicator through the ICommunicatorProxy interface: connect, cancel, disconnect
 * and push calls are passed straight through, and communicator events are turned into listener
 * callbacks. Connection-state listeners are managed by a SubscriptionManager, which attaches and
 * detaches handlers on the communicator's ConnectionStateChanged event. It maps each
 * ConnectionState to its ConnectionStateProxy value before calling the listener.
 */
using App.Sensing;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection
{
    public class CommunicatorProxy : ICommunicatorProxy
    {
        private readonly ICommunicator communicator;
        private readonly SubscriptionManager<IConnectionStateChangedListenerProxy, ConnectionStateChangedEventArgs> connectionStateListeners;

        public CommunicatorProxy(ICommunicator communicator)
        {
            this.communicator = communicator;
            // The last argument is the dispatch step: each event's ConnectionState is converted
            // through the mapping table and passed to onConnectionStateChanged.
            connectionStateListeners = new SubscriptionManager<IConnectionStateChangedListenerProxy, ConnectionStateChangedEventArgs>(SubscribeConnectionStateChanged, UnsubscribeConnectionStateChanged,
                (l, args) => l.onConnectionStateChanged(MappingTable<ConnectionStateMap, ConnectionState, ConnectionStateProxy>.Map.MapKeyToValue(args.ConnectionState)));
        }

        public override bool connect()
        {
            return communicator.Connect();
        }

        public override bool cancelConnect()
        {
            return communicator.CancelConnect();
        }

        public override bool disconnect()
        {
            return communicator.Disconnect();
        }

        public override void setMessageReceivedListener(IMessageReceivedListenerProxy listener)
        {
            // Assigns rather than adds, so a new listener replaces any earlier one; the message
            // length is cast to uint for the proxy side.
            communicator.MessageReceived = (s, e) => listener.onMessageReceived(e.Bytes, (uint)e.Length);
        }

        public override void addConnectionStateChangedListener(IConnectionStateChangedListenerProxy listener)
        {
            // Handled by the subscription manager, which uses the two private helpers below to
            // attach to the communicator's event.
            connectionStateListeners.Subscribe(listener);
        }

        public override void removeConnectionStateChangedListener(IConnectionStateChangedListenerProxy listener)
        {
            connectionStateListeners.Unsubscribe(listener);
        }

        public override void pushMessage(byte[] message)
        {
            communicator.PushMessage(message);
        }

        /// <summary>
        /// Called by the subscription manager, not by listeners, with the handler it built for
        /// dispatching.
        /// </summary>
        private void SubscribeConnectionStateChanged(System.EventHandler<ConnectionStateChangedEventArgs> handler)
        {
            communicator.ConnectionStateChanged += handler;
        }

        private void UnsubscribeConnectionStateChanged(System.EventHandler<ConnectionStateChangedEventArgs> handler)
        {
            communicator.ConnectionStateChanged -= handler;
        }
    }
}
