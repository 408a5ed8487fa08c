/*
 * Holds a battery status and a power-change subscription flag, and raises an event when either is
 * set. Setting Status raises BatteryStatusChanged on every assignment, even if the value is the
 * same. Setting the flag raises SubscribeToPowerChangeEventsChanged only when the value actually
 * changes. Each event passes the model as sender and a fresh args object carrying the stored
 * value.
 */
namespace Brimeto.Xnp.Common.Models
{
    using System;
    using BatteryStatus = Brimeto.Core.Battery.BatteryStatus;

    internal class BatteryModel : IBatteryModel
    {
        private BatteryStatus status;
        private bool subscribeToPowerChangeEvents;

        public event EventHandler<BatteryStatusEventArgs> BatteryStatusChanged;

        public event EventHandler<SubscribeToPowerChangeEventsEventArgs> SubscribeToPowerChangeEventsChanged;

        public BatteryStatus Status
        {
            get => this.status;
            set
            {
                // The field is stored before the event fires, so handlers that read Status from
                // the model see the new value.
                this.status = value;
                this.OnBatteryStatusChanged();
            }
        }

        public bool SubscribeToPowerChangeEvents
        {
            get => this.subscribeToPowerChangeEvents;
            set
            {
                // Assigning the current value again does nothing, so repeated writes of true raise
                // no further events.
                if (this.subscribeToPowerChangeEvents != value)
                {
                    this.subscribeToPowerChangeEvents = value;
                    this.OnSUbscribeToPowerChangeEventsChanged();
                }
            }
        }

        private void OnBatteryStatusChanged()
        {
            // With no subscribers the event field is null, so nothing is raised and no args object
            // is built.
            if (this.BatteryStatusChanged != null)
            {
                this.BatteryStatusChanged.Invoke(this, new BatteryStatusEventArgs(this.status));
            }
        }

        private void OnSUbscribeToPowerChangeEventsChanged()
        {
            if (this.SubscribeToPowerChangeEventsChanged != null)
            {
                this.SubscribeToPowerChangeEventsChanged.Invoke(this, new SubscribeToPowerChangeEventsEventArgs(this.subscribeToPowerChangeEvents));
            }
        }
    }

    internal class BatteryStatusEventArgs : EventArgs
    {
        private BatteryStatus status;

        public BatteryStatus Status
        {
            get => this.status;
            set => this.status = value;
        }

        public BatteryStatusEventArgs(BatteryStatus status)
        {
            this.Status = status;
        }
    }

    internal class SubscribeToPowerChangeEventsEventArgs : EventArgs
    {
        private bool subscribeToPowerChangeEvents;

        public bool SubscribeToPowerChangeEvents
        {
            get => this.subscribeToPowerChangeEvents;
            set => this.subscribeToPowerChangeEvents = value;
        }

        public SubscribeToPowerChangeEventsEventArgs(bool subscribeToPowerChangeEvents)
        {
            this.SubscribeToPowerChangeEvents = subscribeToPowerChangeEvents;
        }
    }
}
