using System;
using Brimeto.Brasatec.Interfaces.Subscriptions;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Subscriptions
{
    /// <summary>
    /// A default implementation of ISubscription
    /// </summary>
    public class Subscription : ISubscription
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Brimeto.Brasatec.DriverCommon.Interfaces.Subscriptions.Subscription"/> class.
        /// </summary>
        /// <param name="subscriptionType">The subscription type.</param>
        /// <param name="start">The start.</param>
        /// <param name="end">The end.</param>
        /// <param name="option">The option.</param>
        public Subscription(SubscriptionType subscriptionType, DateTime start, DateTime end, string option)
        {
            // Values are stored as given with no check, so an end before the start or a null
            // option is kept unchanged.
            this.SubscriptionType = subscriptionType;
            this.Start = start;
            // The setters are private, so a subscription cannot change after it is built.
            this.End = end;
            this.Option = option;
        }

        #region Properties
        /// <summary>
        /// Gets or sets the type of the subscription.
        /// </summary>
        /// <value>The type of the subscription.</value>
        public SubscriptionType SubscriptionType { get; private set; }
        /// <summary>
        /// Gets or sets the start.
        /// </summary>
        /// <value>The start.</value>
        public DateTime Start { get; private set; }
        /// <summary>
        /// Gets or sets the end.
        /// </summary>
        /// <value>The end.</value>
        public DateTime End { get; private set; }
        /// <summary>
        /// Gets or sets the option.
        /// </summary>
        /// <value>The option.</value>
        public string Option { get; private set; }
        #endregion
    }
}
