using System;

namespace Brimeto.Brasatec.Interfaces.Subscriptions
{
    /// <summary>
    /// A subscription installed on the sensor.
    /// </summary>
    public interface ISubscription
    {
        /// <summary>
        /// Gets the subscription type.
        /// </summary>
        SubscriptionType SubscriptionType { get; }

        /// <summary>
        /// Gets the start of the subscription.
        /// </summary>
        DateTime Start { get; }

        /// <summary>
        /// Gets the end of the subscription.
        /// </summary>
        DateTime End { get; }

        /// <summary>
        /// Gets the option of the subscription.
        /// </summary>
        string Option { get; }
    }
}
