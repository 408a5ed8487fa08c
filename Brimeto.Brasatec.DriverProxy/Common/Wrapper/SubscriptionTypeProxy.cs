namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Kinds of subscriptions known to the driver library.
    /// </summary>
    public enum SubscriptionTypeProxy
    {
        ST_RTX,
        ST_xFill,
    }
}
