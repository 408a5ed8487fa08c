using System;
using System.Threading;
using Brimeto.Brasatec.Interfaces.CommunicationQuality;

namespace Brimeto.Brasatec.DriverCommon.Interfaces
{
    /// <summary>
    /// baseclass for brasatec CommunicationQuality drivers
    /// </summary>
    public abstract class BrasatecCommunicationQualityBetaBase : IBrasatecCommunicationQualityBeta
    {
        #region events

        /// <summary>
        /// outer event of the interface
        /// </summary>
        private EventHandler<LinkQualityChangedEventArgs> linkQualityChanged;

        #endregion

        /// <summary>
        /// Checks the communication quality with the combination of the specified
        /// brasatec interface devices (e.g. WinMobileRevc and WinMobileSend).
        /// </summary>
        /// <param name="timeout">The timeout in ms.</param>
        public abstract void CheckCommunicationQuality(double timeout);

        /// <summary>
        /// Starts asynchronously the CheckCommunicationQuality operation.
        /// </summary>
        /// <param name="timeout">The timeout in ms.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>
        /// A System.IAsyncResult instance representing the asynchronous operation, with storage for application-defined data.
        /// </returns>
        public virtual IAsyncResult BeginCheckCommunicationQuality(double timeout, AsyncCallback callback, object state)
        {
            // The blocking CheckCommunicationQuality is handed to AsyncHelper together with its
            // timeout, so an override of the abstract method is what runs; this overload is the
            // one the shorter overload forwards to.
            return AsyncHelper.BeginMethod<double>(this.CheckCommunicationQuality, timeout, callback, state);
        }

        /// <summary>
        /// Starts asynchronously the CheckCommunicationQuality operation.
        /// </summary>
        /// <param name="timeout">The timeout in ms.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>
        /// A System.IAsyncResult instance representing the asynchronous operation.
        /// </returns>
        public virtual IAsyncResult BeginCheckCommunicationQuality(double timeout, AsyncCallback callback)
        {
            // Forwards with a null state, so derived classes that override only the three-argument
            // overload change both entry points.
            return this.BeginCheckCommunicationQuality(timeout, callback, null);
        }

        /// <summary>
        /// Ends asynchronously the CheckCommunicationQuality operation.
        /// </summary>
        /// <param name="asyncResult">An System.IAsyncResult instance obtained by a previous call to BeginCheckCommunicationQuality.</param>
        public virtual void EndCheckCommunicationQuality(IAsyncResult asyncResult)
        {
            // Must receive the result returned by BeginCheckCommunicationQuality on this instance;
            // any outcome of the check is reported through AsyncHelper rather than returned here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Link quality has changed
        /// </summary>
        public virtual event EventHandler<LinkQualityChangedEventArgs> LinkQualityChanged
        {
            add
            {
                EventHandler<LinkQualityChangedEventArgs> previousHandler;
                EventHandler<LinkQualityChangedEventArgs> newHandler;
                
                // Lock-free add: a snapshot is combined with the new handler and written back only
                // if the field still holds that snapshot, otherwise the loop retries, so
                // concurrent subscribers are never lost.
                do
                {
                    previousHandler = this.linkQualityChanged;
                    // Delegate.Combine builds a new delegate and leaves the snapshot untouched,
                    // which is why a retry can safely start again from a fresh read.
                    newHandler = (EventHandler<LinkQualityChangedEventArgs>)Delegate.Combine(previousHandler, value);
                }

                while (Interlocked.CompareExchange(ref this.linkQualityChanged, newHandler, previousHandler) != previousHandler);
            }

            remove
            {
                EventHandler<LinkQualityChangedEventArgs> previousHandler;
                EventHandler<LinkQualityChangedEventArgs> newHandler;
                
                // Same compare-and-swap retry as add, so a concurrent add and remove cannot
                // overwrite each other's result.
                do
                {
                    previousHandler = this.linkQualityChanged;
                    // Delegate.Remove yields null when the last handler is removed, and leaves the
                    // list as it was when the handler is not subscribed.
                    newHandler = (EventHandler<LinkQualityChangedEventArgs>)Delegate.Remove(previousHandler, value);
                }

                while (Interlocked.CompareExchange(ref this.linkQualityChanged, newHandler, previousHandler) != previousHandler);
            }
        }

        /// <summary>
        /// invoke the LinkQualityChanged Event
        /// </summary>
        /// <param name="eventArgs">
        /// event arguments
        /// </param>
        protected void OnLinkQualityChanged(LinkQualityChangedEventArgs eventArgs)
        {
            // Copying the field into a local first means a concurrent remove between the null
            // check and the call cannot cause a null invocation.
            EventHandler<LinkQualityChangedEventArgs> handler = this.linkQualityChanged;
            if (handler != null)
            {
                // Handlers run synchronously on the raising thread, and an exception from one
                // stops the handlers after it.
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Gets the type of the brasatec interface.
        /// </summary>
        /// <value>
        /// The type of the interface.
        /// </value>
        /// <remarks>
        /// Return Value corresponds to the InterfaceType enum. 
        /// New interface types might be defined, consult the definition for further information. 
        /// </remarks>
        public InterfaceType InterfaceType
        {
            get
            {
                // Fixed per base class so callers can identify the driver kind without a type
                // check; derived drivers cannot change it because the property is not virtual.
                return Brimeto.Brasatec.Interfaces.InterfaceType.CommunicationQuality;
            }
        }
    }
}
