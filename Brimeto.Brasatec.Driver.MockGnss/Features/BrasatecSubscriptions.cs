using Brimeto.Brasatec.DriverCommon.Interfaces.Subscriptions;
using Brimeto.Brasatec.Interfaces.Gnss.Subscriptions;
using Brimeto.Brasatec.Interfaces.Subscriptions;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Driver.MockGnss.Features
{
    /// <summary>
    ///   Implementation of the <c>IBrasatecSubscriptions</c> Interface.
    /// </summary>
    public class BrasatecSubscriptions : BrasatecSubscriptionsBase
    {
        /// <summary>
        ///   Get a list of Subscriptions supported by this device.
        /// </summary>
        /// <returns> 
        ///   <para>
        ///     Enumerated ienurable list of Subscription types supported by this device. Returns an empty list if none are supported. 
        ///   </para>
        /// </returns>
        public override IEnumerable<SubscriptionType> ListSupportedSubscriptionTypes()
        {
            // The order here is the order callers see; RTX is listed before xFill. Both are
            // reported as supported even though only RTX is reported as installed.
            yield return SubscriptionTypeGnss.RTX;
            yield return SubscriptionTypeGnss.xFill;
        }

        /// <summary>
        ///   Returns true if device has the subscription type.
        /// </summary>
        /// <param name="subscriptionType"> Subscription type to check for existence. </param>
        /// <returns> Returns true if the device has the subscription type properly installed, false otherwise. </returns>
        /// <example>
        ///   <para>
        ///     Example below demonstrates how to use the <c>HasSubscription</c> command with the <c>BrasatecSubscriptions</c> API:
        ///   </para>
        /// <code lang="cs">
        ///   using System;
        ///   using Brimeto.Brasatec.Interfaces.Device;
        ///   using Brimeto.Brasatec.Interfaces.Subscriptions;
        ///   using Brimeto.Brasatec.Interfaces.Gnss.Subscriptions;
        /// 
        ///   class SampleApp
        ///   {
        ///       public static int Main(string[] args)
        ///       {
        ///           // Get the sync object by calling the initialize API...
        ///           var brasatecEntityCheck = new BrasatecEntityCheck();
        /// 
        ///           // Device in this case would be that of the GNSS type
        ///           foreach (var brasatecDevice in brasatecEntityCheck.ListDevices())
        ///           {
        ///               Console.WriteLine("Found device : " + brasatecDevice.Description);
        /// 
        ///               // Get the ITransportSettings in order to specify and identify the device we are examining
        ///               var transPortSettings = brasatecDevice.ContainerType.GetTransportSettings(brasatecDevice.Details);
        /// 
        ///               // Get the IGnssDevice which is GNSS device with the correct API 
        ///               var dev = (IBrasatecGnssDeviceLogic)brasatecEntityCheck.GetDevice(transPortSettings);
        /// 
        ///               Console.WriteLine("\t-- Serial Number     : " + dev.SerialNumber);
        ///               Console.WriteLine("\t-- Firmware Version  : " + dev.FirmwareGpsVersion);
        /// 
        ///               // Display Subscriptions
        ///               if (dev.Subscriptions.HasSubscription(SubscriptionTypeGnss.RTX))
        ///               {
        ///                   Console.WriteLine("\t Subscription : RTX");
        ///               }
        /// 
        ///               if (dev.Subscriptions.HasSubscription(SubscriptionTypeGnss.xFill))
        ///               {
        ///                   Console.WriteLine("\t Subscription : xFill");
        ///               }
        /// 
        ///               Console.WriteLine();
        ///           }
        /// 
        ///           return 0;
        ///       }
        ///   }
        /// </code>
        /// </example>
        public override bool HasSubscription(SubscriptionType subscriptionType)
        {
            // This mock treats RTX as the only installed subscription, so GetSubscription returns
            // details for RTX alone.
            if (subscriptionType == SubscriptionTypeGnss.RTX)
            {
                return true;
            }

            // xFill is supported but never installed, so it falls through to false just like any
            // unknown type.
            if (subscriptionType == SubscriptionTypeGnss.xFill)
            {
                return false;
            }
            else
                return false;
        }

        /// <summary>
        ///   Gets the <c> ISubscription </c> details of a specific Subscriptions on the device.
        /// </summary>
        /// <param name="subscriptionType"> Subscription Type. Subscription types supported can be retrieved using ListSupportedSubscriptions command. </param>
        /// <returns> Returns <see cref="ISubscription" />. </returns>
        /// <example>
        ///   <para>
        ///     Example below demonstrates how to use the <c>GetSubscription</c> command with the <c>BrasatecSubscriptions</c> API:
        ///   </para>
        /// <code lang="cs">
        ///   using System;
        ///   using Brimeto.Brasatec.Interfaces.Device;
        ///   using Brimeto.Brasatec.Interfaces.Subscriptions;
        ///   using Brimeto.Brasatec.Interfaces.Gnss.Subscriptions;
        /// 
        ///   class SampleApp
        ///   {
        ///       public static int Main(string[] args)
        ///       {
        ///           // Get the sync object by calling the initialize API...
        ///           var brasatecEntityCheck = new BrasatecEntityCheck();
        /// 
        ///           // Device in this case would be that of the GNSS type
        ///           foreach (var brasatecDevice in brasatecEntityCheck.ListDevices())
        ///           {
        ///               Console.WriteLine("Found device : " + brasatecDevice.Description);
        /// 
        ///               // Get the ITransportSettings in order to specify and identify the device we are examining
        ///               var transPortSettings = brasatecDevice.ContainerType.GetTransportSettings(brasatecDevice.Details);
        /// 
        ///               // Get the IGnssDevice which is GNSS device with the correct API 
        ///               var dev = (IBrasatecGnssDeviceLogic)brasatecEntityCheck.GetDevice(transPortSettings);
        /// 
        ///               Console.WriteLine("\t-- Firmware Version  : " + dev.FirmwareGpsVersion);
        /// 
        ///               // Display Subscription Details
        ///               if (dev.Subscriptions.HasSubscription(SubscriptionTypeGnss.RTX))
        ///               {
        ///                   ISubscription subs = dev.Subscriptions.GetSubscription(SubscriptionTypeGnss.RTX);
        ///                   Console.WriteLine("\t Subscription : RTX");
        ///                   Console.WriteLine("\t Subscription Start Date : " + subs.StartDate.ToLongDateString());
        ///                   Console.WriteLine("\t Subscription End Date : " + subs.EndDate.ToLongDateString());
        ///               }
        /// 
        ///               if (dev.Subscriptions.HasSubscription(SubscriptionTypeGnss.xFill))
        ///               {
        ///                   ISubscription subs = dev.Subscriptions.GetSubscription(SubscriptionTypeGnss.xFill);
        ///                   Console.WriteLine("\t Subscription : xFill");
        ///                   Console.WriteLine("\t Subscription Start Date : " + subs.StartDate.ToLongDateString());
        ///                   Console.WriteLine("\t Subscription End Date : " + subs.EndDate.ToLongDateString());
        ///               }
        /// 
        ///               Console.WriteLine();
        ///           }
        /// 
        ///           return 0;
        ///       }
        ///   }
        /// </code>
        /// </example>
        public override ISubscription GetSubscription(SubscriptionType subscriptionType)
        {
            // Ask HasSubscription first so that GetSubscription and HasSubscription always agree.
            // Any type that is not installed, including a supported one such as xFill, gives null
            // rather than an exception, so callers must check for null or call HasSubscription
            // first.
            if (HasSubscription(subscriptionType))
            {
                // The window is built from the clock at call time, so two calls give slightly
                // different dates. DateTime.Now is read twice, and the end date can land a few
                // ticks past exactly thirty days after the start. For example, a call at 09:00
                // local on the 1st gives an end of 09:00 local thirty days later. Both values use
                // local time, not UTC.
                return new Subscription(subscriptionType, System.DateTime.Now, System.DateTime.Now.AddDays(30), string.Empty);
            }
            else
                return null;
        }

    }
}
