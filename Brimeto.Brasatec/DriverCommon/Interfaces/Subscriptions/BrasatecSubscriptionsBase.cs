using System;
using Brimeto.Brasatec.Interfaces.Subscriptions;
using Brimeto.Brasatec.Interfaces;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Subscriptions
{
    /// <summary>
    /// Instruments class tries to implements as much as possible for the standard interfaces of instruments.
    /// </summary>
    public abstract class BrasatecSubscriptionsBase : IBrasatecSubscriptions
    {
        #region Interface delegates

        /// <summary>
        /// Lists the subscription types supported by this device
        /// </summary>
        public abstract System.Collections.Generic.IEnumerable<SubscriptionType> ListSupportedSubscriptionTypes();

        /// <summary>
        /// Determines if the subscription exists.
        /// </summary>
        /// <param name="subscriptionType">Type of the subscription.</param>
        /// <returns>True when the subscription is valid, else false.</returns>
        public abstract bool HasSubscription(SubscriptionType subscriptionType);

        /// <summary>
        /// Gets a specified subscription from an Brasatec object.
        /// </summary>
        /// <param name="subscriptionType">Information about the subscription.</param>
        /// <returns>Information about the subscription.</returns>
        public abstract ISubscription GetSubscription(SubscriptionType subscriptionType);

        #endregion

        #region Interface type

        /// <summary>
        /// Fixed per base class so callers can pick out the subscriptions interface of a driver.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                return Brasatec.Interfaces.InterfaceType.Subscriptions;
            }
        }
        #endregion

        /// <summary>
        /// Gets the subscription.
        /// </summary>
        /// <typeparam name="TSubscription">The type of the subscription.</typeparam>
        /// <param name="subscriptionType">Type of the subscription.</param>
        /// <returns>Subscription.</returns>
        public virtual TSubscription GetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType) where TSubscription : ISubscription
        {
            // The typed key is turned into the plain key for the lookup and the result is cast
            // back; if the driver returns an object of another type the cast throws
            // InvalidCastException.
            return (TSubscription) GetSubscription((SubscriptionType) subscriptionType);
        }

        #region Async support
        /// <summary>
        /// Begins an asynchronous operation to get a subscription.
        /// <p>
        /// This is a dummy implementation that calls the synchronous version of the method.
        /// </p>
        /// </summary>
        /// <typeparam name="TSubscription">The type of the subscription.</typeparam>
        /// <param name="subscriptionType">Type of the subscription.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>Async result.</returns>
        public virtual IAsyncResult BeginGetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType, AsyncCallback callback, object state) where TSubscription : class, ISubscription
        {
            // The typed lookup runs inside the helper with the key passed as its argument, so a
            // failed cast surfaces from the end call.
            return AsyncHelper.BeginMethod(GetSubscription<TSubscription>, subscriptionType, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to get a subscription.
        /// <p>
        /// This is a dummy implementation that calls the synchronous version of the method.
        /// </p>
        /// </summary>
        /// <typeparam name="TSubscription">The type of the subscription.</typeparam>
        /// <param name="subscriptionType">Type of the subscription.</param>
        /// <param name="callback">The callback.</param>
        /// <returns>Async result.</returns>
        public virtual IAsyncResult BeginGetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType, AsyncCallback callback) where TSubscription : class, ISubscription
        {
            // Passing a null state keeps this overload the same as the three-argument form.
            return this.BeginGetSubscription(subscriptionType, callback, null);
        }

        /// <summary>
        /// Ends the asynchronous operation to get a subscription.
        /// <p>
        /// This is a dummy implementation that returns the result from the synchronous version of the method.
        /// </p>
        /// </summary>
        /// <typeparam name="TSubscription">The type of the subscription.</typeparam>
        /// <param name="asyncResult">The async result.</param>
        /// <returns>Information about the subscription..</returns>
        public virtual TSubscription EndGetSubscription<TSubscription>(IAsyncResult asyncResult) where TSubscription : class, ISubscription
        {
            // The type argument must match the one used in the begin call, or the stored result
            // cannot be returned as that type.
            return AsyncHelper.EndMethod<TSubscription>(asyncResult);
        }
        #endregion
    }
}
