using System;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Listener bridge for a native listener that delivers two kinds of events.
    /// </summary>
    public interface IListenerBridge2<TEventArgs1, TEventArgs2>
    {
        IEventInvokeQueue2<TEventArgs1, TEventArgs2> EventInvokeQueue { get; set; }

        EventHandler<TEventArgs1> EventHandler1 { get; set; }

        EventHandler<TEventArgs2> EventHandler2 { get; set; }
    }
}
