using Brimeto.Brasatec.Interfaces.Subscriptions;

namespace Brimeto.Brasatec.Interfaces.Gnss.Subscriptions
{
    /// <summary>
    /// The keys of the GNSS subscriptions.
    /// </summary>
    public class SubscriptionTypeGnss : SubscriptionType
    {
        /// <summary>
        /// Key of the RTX subscription.
        /// </summary>
        public static readonly SubscriptionType<ISubscription> RTX = new SubscriptionType<ISubscription>("RTX");

        /// <summary>
        /// Key of the xFill subscription.
        /// </summary>
        public static readonly SubscriptionType<ISubscription> xFill = new SubscriptionType<ISubscription>("xFill");

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionTypeGnss"/> class.
        /// </summary>
        /// <param name="name">The name of the subscription type.</param>
        protected SubscriptionTypeGnss(string name)
            : base(name)
        {
        }
    }
}
