/*
 * Event arguments that hand one BatteryStatus to subscribers. The status is fixed at construction
 * because its setter is private.
 */
using System;
using Brimeto.Core.Battery;

namespace Brimeto.Brasatec.Driver.XNPCommon
{
    internal class BatteryStatusUpdateEventArgs : EventArgs
    {
        public BatteryStatusUpdateEventArgs(BatteryStatus status)
        {
            Status = status;
        }

        public BatteryStatus Status
        {
            get;
            private set;
        }
    }
}
