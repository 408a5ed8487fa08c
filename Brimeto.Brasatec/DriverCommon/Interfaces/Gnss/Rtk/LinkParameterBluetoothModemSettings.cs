using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The link over a modem reached by Bluetooth.
    /// </summary>
    public class LinkParameterBluetoothModemSettings : ILinkParameter
    {
        /// <summary>
        /// Lists the Bluetooth devices paired with the receiver.
        /// </summary>
        private readonly Func<IEnumerable<IBluetoothDevice>> loadPairedDevices;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkParameterBluetoothModemSettings"/>
        /// class.
        /// </summary>
        /// <param name="loadPairedDevices">Lists the Bluetooth devices paired with the receiver.</param>
        public LinkParameterBluetoothModemSettings(Func<IEnumerable<IBluetoothDevice>> loadPairedDevices)
        {
            this.loadPairedDevices = loadPairedDevices;
        }
    }
}
