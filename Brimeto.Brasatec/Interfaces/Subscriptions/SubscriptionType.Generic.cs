namespace Brimeto.Brasatec.Interfaces.Subscriptions
{
    /// <summary>
    /// A <see cref="SubscriptionType"/> that names the interface of its subscription.
    /// </summary>
    /// <typeparam name="TSubscription">The interface of the subscription.</typeparam>
    public class SubscriptionType<TSubscription> : SubscriptionType
        where TSubscription : ISubscription
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionType{TSubscription}"/> class.
        /// </summary>
        /// <param name="name">The name of the subscription type.</param>
        public SubscriptionType(string name)
            : base(name)
        {
        }
    }
}
