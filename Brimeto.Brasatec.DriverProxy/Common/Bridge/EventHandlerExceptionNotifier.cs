using System;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Reports exceptions thrown while driver events are queued or handled. Those run on
    /// thread-pool threads, where the application could not catch them otherwise.
    /// </summary>
    public sealed class EventHandlerExceptionNotifier
    {
        /// <summary>
        /// Gets the single instance.
        /// </summary>
        public static readonly EventHandlerExceptionNotifier Instance = new EventHandlerExceptionNotifier();

        /// <summary>
        /// Raised for every exception reported through <see cref="OnExceptionOccured"/>.
        /// </summary>
        public event EventHandler<UnhandledExceptionEventArgs> ExceptionOccured;

        private EventHandlerExceptionNotifier()
        {
        }

        /// <summary>
        /// Raises <see cref="ExceptionOccured"/>.
        /// </summary>
        /// <param name="sender">the object in which the exception occured.</param>
        /// <param name="exception">the exception.</param>
        public void OnExceptionOccured(object sender, Exception exception)
        {
            EventHandler<UnhandledExceptionEventArgs> handler = ExceptionOccured;
            if (handler != null)
            {
                handler(sender, new UnhandledExceptionEventArgs(exception, false));
            }
        }
    }
}
