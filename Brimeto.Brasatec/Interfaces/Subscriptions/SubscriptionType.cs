namespace Brimeto.Brasatec.Interfaces.Subscriptions
{
    /// <summary>
    /// Identifies a kind of subscription. The instances are static keys, compared by reference;
    /// the keys are the static fields of derived classes (for example SubscriptionTypeGnss).
    /// </summary>
    public class SubscriptionType
    {
        /// <summary>
        /// The name of the subscription type.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionType"/> class.
        /// </summary>
        /// <param name="name">The name of the subscription type.</param>
        protected SubscriptionType(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the subscription type.
        /// </summary>
        /// <returns>The name.</returns>
        public override string ToString()
        {
            return name;
        }
    }
}
