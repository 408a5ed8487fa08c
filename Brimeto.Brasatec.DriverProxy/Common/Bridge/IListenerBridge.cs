using System;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Implemented by the native listener subclasses: they put each native event on the
    /// <see cref="EventInvokeQueue"/>, which calls <see cref="EventHandler"/>.
    /// </summary>
    /// <typeparam name="TEventArgs">Type of the event arguments.</typeparam>
    public interface IListenerBridge<TEventArgs>
    {
        /// <summary>
        /// Gets or sets the queue the listener hands its events to.
        /// </summary>
        IEventInvokeQueue<TEventArgs> EventInvokeQueue { get; set; }

        /// <summary>
        /// Gets or sets the managed handlers of the event.
        /// </summary>
        EventHandler<TEventArgs> EventHandler { get; set; }
    }
}
