using Brimeto.Brasatec.DriverCommon;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Queue for a listener bridge that delivers two kinds of events, see
    /// <see cref="ListenerBridgeContainer2{TEventArgs1, TEventArgs2, TListener}"/>.
    /// </summary>
    public interface IEventInvokeQueue2<TEventArgs1, TEventArgs2>
    {
        /// <summary>
        /// Gets the sensor the events belong to.
        /// </summary>
        SensorBase Sensor { get; }

        void Enqueue(TEventArgs1 item);

        void Enqueue(TEventArgs2 item);
    }
}
