using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.Battery;
using Brimeto.Core.CoreCommon;
using Brimeto.Core.WirelessNetworking;

namespace Brimeto.Brasatec.Driver.XNPCommon
{
    /// <summary>
    /// Core class for interacting with a level or builing.
    /// </summary>
    internal abstract class SallnicusInstrument : IDisposable
    {

        /// <summary>
        /// The connection
        /// </summary>
        protected readonly Connection Connection;

        #region BatteryUpdated EventHandler

        /// <summary>
        /// The battery updated event handler
        /// </summary>
        private EventHandler<BatteryStatusUpdateEventArgs> batteryUpdatedTEvent;


        /// <summary>
        /// Occurs when [battery updated].
        /// </summary>
        public event EventHandler<BatteryStatusUpdateEventArgs> BatteryUpdated
        {
            // The handler is added by a lock-free compare-and-swap loop. The loop retries until no
            // other thread has replaced the delegate between reading it and writing the combined
            // one.
            add
            {
                EventHandler<BatteryStatusUpdateEventArgs> batteryUpdatedTEvent;
                EventHandler<BatteryStatusUpdateEventArgs> batteryUpdatedTEvent2 = this.batteryUpdatedTEvent;
                do
                {
                    batteryUpdatedTEvent = batteryUpdatedTEvent2;
                    batteryUpdatedTEvent2 = System.Threading.Interlocked.CompareExchange(ref this.batteryUpdatedTEvent, (EventHandler<BatteryStatusUpdateEventArgs>)System.Delegate.Combine(batteryUpdatedTEvent, value), batteryUpdatedTEvent);
                } while (batteryUpdatedTEvent2 != batteryUpdatedTEvent);
            }
            // Remove uses the same compare-and-swap loop, so concurrent subscribe and unsubscribe
            // calls never lose each other's handlers.
            remove
            {
                EventHandler<BatteryStatusUpdateEventArgs> batteryUpdatedTEvent;
                EventHandler<BatteryStatusUpdateEventArgs> batteryUpdatedTEvent2 = this.batteryUpdatedTEvent;
                do
                {
                    batteryUpdatedTEvent = batteryUpdatedTEvent2;
                    batteryUpdatedTEvent2 = System.Threading.Interlocked.CompareExchange(ref this.batteryUpdatedTEvent, (EventHandler<BatteryStatusUpdateEventArgs>)System.Delegate.Remove(batteryUpdatedTEvent, value), batteryUpdatedTEvent);
                } while (batteryUpdatedTEvent2 != batteryUpdatedTEvent);
            }
        }

        #endregion

        /// <summary>
        /// Contains the most recent BatteryStatus.
        /// </summary>
        public BatteryStatus LastBatteryStatus;

        /// <summary>
        /// Called when [battery updated].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="BatteryStatusUpdateEventArgs"/> instance containing the event data.</param>
        private void OnBatteryUpdated(object sender, BatteryStatusUpdateEventArgs e)
        {
            // The last status is stored even when nobody has subscribed, so it can be read later.
            this.LastBatteryStatus = e.Status;
            // The field is read twice, so a handler removed on another thread between the check
            // and the call can make the call hit null.
            if (batteryUpdatedTEvent != null)
            {
                batteryUpdatedTEvent(sender, e);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SallnicusInstrument"/> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        protected SallnicusInstrument(Connection connection)
        {
            // The instance subscribes to the connection's battery events here. Dispose must run to
            // unsubscribe, or the connection keeps this instance alive.
            this.Connection = connection;
            this.Connection.BatteryUpdated += this.OnBatteryUpdated;
        }

        /// <summary>
        /// Checks whether the instrument supports a particular capability, such as compensator.
        /// </summary>
        /// <param name="capability">The capability.</param>
        /// <returns>True if compensator is supported.</returns>
        protected internal bool Supports(CapabilityId capability)
        {
            // A simulator reports every capability as supported. Otherwise a capability counts
            // only if its id matches in 16 bits and its status is Ok.
            return (Connection.IsSimulator()) || (this.Connection.ValidCapabilities.Any(c => (UInt16)c.Id == (UInt16)capability && c.Valid == Brimeto.Core.CommonTypes.CapabilityStatus.Ok));
        }

        /// <summary>
        /// Gets the firmware version number.
        /// </summary>
        /// <returns></returns>
        public string GetFirmware()
        {
            return this.Connection.SensorDataFirmware;
        }

        /// <summary>
        /// Gets the name of the instrument.
        /// </summary>
        /// <returns>The name of the instrument.</returns>
        public string GetInstrumentName()
        {
            return this.Connection.SensorDataName;
        }

        /// <summary>
        /// Gets the instrument model.
        /// </summary>
        /// <returns>The instrument model.</returns>
        public string GetModel()
        {
            return this.Connection.SensorDataModel;
        }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        /// <returns>The serial number.</returns>
        public string GetSerialNumber()
        {
            return this.Connection.SensorDataSerial;
        }

        /// <summary>
        /// Gets the broken capabilities.
        /// </summary>
        /// <returns></returns>
        public Brimeto.Core.CommonTypes.CapabilityV2[] GetBrokenCapabilities()
        {
            return this.Connection.BrokenCapabilities;
        }

        /// <summary>
        /// Gets the root cause.
        /// </summary>
        /// <returns></returns>
        public List<string> GetRootCause()
        {
            // Returns a new list, so a caller changing it does not affect Connection.RootCauses.
            return this.Connection.RootCauses.Select(cause => cause).ToList();
        }

        /// <summary>
        /// Updates the power status.
        /// </summary>
        public void UpdatePower()
        {
            this.Connection.UpdatePower();
        }

        /// <summary>
        /// Gets the network information.
        /// </summary>
        /// <param name="encrypted">if set to <c>true</c> [encrypted].</param>
        /// <param name="ssid">Gets the service set identifier.</param>
        /// <param name="key">Gets preshared key.</param>
        public void GetNetworkInfo(out bool encrypted, out string ssid, out string key)
        {
            // The device's network reply supplies only the SSID. Whether the link is encrypted
            // comes from the access-point capability instead.
            GetNetworkInfo_Response result = this.Connection.GetNetworkInfo();
            encrypted = Supports(CapabilityId.MainWifiAp);
            DefaultWlanKey defaultWlanKey = new DefaultWlanKey();
            // The key is a fixed default rather than a value read from the device, and it is empty
            // when the link is not encrypted.
            key = encrypted ? defaultWlanKey.HexNibbleValue.Value : string.Empty;
            ssid = result.Ssid;
        }

        /// <summary>
        /// Sets the network information.
        /// </summary>
        /// <param name="ssid">The SSID.</param>
        /// <param name="key">The key.</param>
        public void SetNetworkInfo(string ssid, string key)
        {
            // Instruments with the access-point capability get infrastructure mode; all others get
            // ad-hoc.
            this.Connection.SetWifiNetworkInfo(ssid, key, Supports(CapabilityId.MainWifiAp) ? NetworkType.Infrastructure : NetworkType.Adhoc);
        }

        /// <summary>
        /// Queries the preferred channel for RRS 
        /// </summary>
        /// <returns></returns>
        public GetChannelRange_Response GetChannelRange()
        {
            return this.Connection.GetChannelRange();
        }

        /// <summary>
        /// Sets the channel range.
        /// </summary>
        /// <param name="serverChannel">The server channel.</param>
        /// <param name="freq">The frequency.</param>
        /// <param name="channels">The channels.</param>
        public void SetChannelRange(int serverChannel, RadioFrequency freq, IEnumerable<int> channels)
        {
            this.Connection.SetChannelRange(serverChannel, freq, channels);
        }

        #region IDisposable Impl

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose of the managed and unmanaged resources
            Dispose(true);

            // Tell the garbage collector that someone took care of 
            // this class' resources and that it does not need to 
            // run the Finalize method
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Virtual dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(Boolean disposing)
        {
            // Removes the handler added in the constructor. The disposing flag is not checked, so
            // the connection is touched on every path.
            this.Connection.BatteryUpdated -= this.OnBatteryUpdated;
        }

        #endregion

    }



}
