namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features
{
    using System;
    using Brimeto.Brasatec.DriverCommon;
    using Brimeto.Brasatec.Interfaces;
    using Wrapper;

    /// <summary>
    /// Native listener for state changes of a data stream; it maps the new state and queues the
    /// event.
    /// </summary>
    public class StreamingStateListener : IStreamingStateChangedListenerProxy, IListenerBridge<StreamingStateChangedEventArgs>
    {
        /// <summary>
        /// Declares no Fill override: the managed and native streaming states are paired by name.
        /// </summary>
        public class StreamingStateMap : MappingTable<StreamingStateMap, StreamingState, StreamingStateProxy>
        {
        }

        public override void streamingStateChanged(StreamingStateChangedEventProxy arg0)
        {
            // Events arriving before a queue is set are dropped.
            IEventInvokeQueue<StreamingStateChangedEventArgs> queue = this.EventInvokeQueue;
            if (queue == null)
                return;
            queue.Enqueue(new StreamingStateChangedEventArgs(StreamingStateMap.Map.MapValueToKey(arg0.getStreamingState())));
        }

        #region Implementation of IListenerBridge<StreamingStateChangedEventArgs>
        public IEventInvokeQueue<StreamingStateChangedEventArgs> EventInvokeQueue { get; set; }

        public EventHandler<StreamingStateChangedEventArgs> EventHandler { get; set; }
        #endregion
    }
}
