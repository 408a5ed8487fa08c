using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Subscriptions
{
    /// <summary>
    /// The BRASATEC interface that provides the subscriptions (services paid for a period)
    /// installed on the sensor.
    /// </summary>
    public interface IBrasatecSubscriptions : IBrasatecInterface
    {
        /// <summary>
        /// Lists the subscription types the sensor supports.
        /// </summary>
        /// <returns>The supported subscription types.</returns>
        IEnumerable<SubscriptionType> ListSupportedSubscriptionTypes();

        /// <summary>
        /// Determines whether a subscription of the given type is installed.
        /// </summary>
        /// <param name="subscriptionType">The subscription type.</param>
        /// <returns><c>true</c> if installed; otherwise, <c>false</c>.</returns>
        bool HasSubscription(SubscriptionType subscriptionType);

        /// <summary>
        /// Gets the subscription of the given type.
        /// </summary>
        /// <param name="subscriptionType">The subscription type.</param>
        /// <returns>The subscription.</returns>
        ISubscription GetSubscription(SubscriptionType subscriptionType);

        /// <summary>
        /// Gets the subscription of the given type.
        /// </summary>
        /// <typeparam name="TSubscription">The interface of the subscription.</typeparam>
        /// <param name="subscriptionType">The subscription type.</param>
        /// <returns>The subscription.</returns>
        TSubscription GetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType) where TSubscription : ISubscription;

        /// <summary>
        /// Starts asynchronously the GetSubscription operation.
        /// </summary>
        /// <typeparam name="TSubscription">The interface of the subscription.</typeparam>
        /// <param name="subscriptionType">The subscription type.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType, AsyncCallback callback, object state) where TSubscription : class, ISubscription;

        /// <summary>
        /// Starts asynchronously the GetSubscription operation.
        /// </summary>
        /// <typeparam name="TSubscription">The interface of the subscription.</typeparam>
        /// <param name="subscriptionType">The subscription type.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType, AsyncCallback callback) where TSubscription : class, ISubscription;

        /// <summary>
        /// Ends asynchronously the GetSubscription operation.
        /// </summary>
        /// <typeparam name="TSubscription">The interface of the subscription.</typeparam>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetSubscription.</param>
        /// <returns>The subscription.</returns>
        TSubscription EndGetSubscription<TSubscription>(IAsyncResult asyncResult) where TSubscription : class, ISubscription;
    }
}
