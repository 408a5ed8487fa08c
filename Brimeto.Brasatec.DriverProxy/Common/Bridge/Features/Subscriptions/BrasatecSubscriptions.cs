/*
 * Adapts the sensor's subscription proxy to the driver-level subscription API, translating between
 * SubscriptionType and SubscriptionTypeProxy through a SubscriptionTypeMap. Each public method
 * first requires the sensor to be connected. It then converts its argument with MapKeyToValue,
 * calls the proxy, and converts results back with MapValueToKey. Subscription start and end times
 * arrive as seconds after the epoch of 1970 and are turned into DateTime values.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Subscriptions;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Subscriptions;
using Brimeto.Brasatec.Interfaces.Subscriptions;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.Subscriptions
{
  public class BrasatecSubscriptions : BrasatecSubscriptionsBase
  {
    protected IBrasatecSubscriptionsProxy _interface;
    private readonly ProxySensor _sensor;
    /// <summary>
    /// Set once by a constructor and used by every method for both directions of translation.
    /// </summary>
    private readonly BrasatecSubscriptions.SubscriptionTypeMap subscriptionTypeMap;

    public BrasatecSubscriptions(ProxySensor proxySensor, IBrasatecInterfaceProxy interfaceProxy, BrasatecSubscriptions.SubscriptionTypeMap map)
    {
      this._sensor = proxySensor;
      if (this._sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      this._interface = IBrasatecSubscriptionsProxy.getBrasatecSubscriptions(interfaceProxy);
      this.subscriptionTypeMap = map;
    }

    public BrasatecSubscriptions(ProxySensor proxySensor, IBrasatecInterfaceProxy brasatecInterfaceProxy)
    {
      this._sensor = proxySensor;
      if (this._sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      this._interface = IBrasatecSubscriptionsProxy.getBrasatecSubscriptions(brasatecInterfaceProxy);
      // Without an explicit map, the static SubscriptionTypeMap.Map instance is used.
      this.subscriptionTypeMap = BrasatecSubscriptions.SubscriptionTypeMap.Map;
    }

    public override IEnumerable<SubscriptionType> ListSupportedSubscriptionTypes()
    {
      // As this is an iterator, the connection check runs when enumeration begins rather than at
      // the call.
      if (this._sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      foreach (SubscriptionTypeProxy proxy in this._interface.listSupportedSubscriptionTypes())
      {
        // Proxy types with no mapping are skipped, so the result lists only types the map knows.
        if (this.subscriptionTypeMap.HasKeyForValue(proxy))
          yield return this.subscriptionTypeMap.MapValueToKey(proxy);
      }
    }

    public override bool HasSubscription(SubscriptionType subscriptionType)
    {
      if (this._sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      return this._interface.hasSubscription(this.subscriptionTypeMap.MapKeyToValue(subscriptionType));
    }

    public override ISubscription GetSubscription(SubscriptionType subscriptionType)
    {
      if (this._sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      ISubscriptionProxy subscription1 = this._interface.getSubscription(this.subscriptionTypeMap.MapKeyToValue(subscriptionType));
      // The type is read from the returned proxy object and mapped back, not copied from the
      // argument.
      SubscriptionType subscriptionType1 = this.subscriptionTypeMap.MapValueToKey(subscription1.getSubscriptionType());
      // For example, a start of 3600 becomes one hour after the epoch built here; the end value is
      // converted the same way.
      DateTime dateTime1 = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds((double) subscription1.getStart());
      DateTime dateTime2 = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds((double) subscription1.getEnd());
      string option = subscription1.getOption();
      return (ISubscription) new Subscription(subscriptionType1, dateTime1, dateTime2, option);
    }

    public class SubscriptionTypeMap : MappingTable<BrasatecSubscriptions.SubscriptionTypeMap, SubscriptionType, SubscriptionTypeProxy>
    {
      protected override void Fill()
      {
        // Pairs each driver type with its proxy counterpart. A proxy type not added here is never
        // returned by ListSupportedSubscriptionTypes.
        Add(SubscriptionTypeGnss.RTX, SubscriptionTypeProxy.ST_RTX);
        Add(SubscriptionTypeGnss.xFill, SubscriptionTypeProxy.ST_xFill);
      }
    }
  }
}
