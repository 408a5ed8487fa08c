using Brimeto.Brasatec.DriverCommon;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Queue through which a listener bridge hands the events of the native driver to the managed
    /// handlers, see <see cref="ListenerBridgeContainer{TEventArgs, TListener}"/>.
    /// </summary>
    /// <typeparam name="TEventArgs">Type of the event arguments.</typeparam>
    public interface IEventInvokeQueue<TEventArgs>
    {
        /// <summary>
        /// Gets the sensor the events belong to.
        /// </summary>
        SensorBase Sensor { get; }

        /// <summary>
        /// Enqueues the event args; the handlers are invoked later on a thread-pool thread.
        /// </summary>
        /// <param name="item">EventArgs item.</param>
        void Enqueue(TEventArgs item);
    }
}
