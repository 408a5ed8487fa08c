/*
 * Adapts the common Bluetooth connection-parameter settings to a proxy object, so that values
 * written here are forwarded to the proxy's Bluetooth settings. The constructor stores the proxy
 * and then reads the current address back from it, so the proxy has to be set before
 * UpdateFromProxy runs. Writing BluetoothParameter pushes an address to the proxy, either given
 * directly or resolved from a COM port. Reading it refreshes an address parameter from the proxy.
 * Setting Communicator wraps the communicator in a CommunicatorProxy and hands that wrapper to the
 * proxy.
 */
using System;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace App.Sensing
{
    class BluetoothConnectionParameterHolder : ConnectionParameterBluetoothSocketSettings, IProxyObjectHolder<IConnectionParameterProxy>
    {
        private ICommunicator communicator;
        private ICommunicatorProxy communicatorProxy;
        private IBluetoothParameter bluetoothParameter;
        private IConnectionParameterProxy proxyObject;

        public BluetoothConnectionParameterHolder(IConnectionParameterProxy proxy)
        {
            this.ProxyObject = proxy;
            UpdateFromProxy();
        }

        #region Overrides of ConnectionParameterBluetoothSocketSettings

        public override IBluetoothParameter BluetoothParameter
        {
            set
            {
                this.bluetoothParameter = value;
                // A null parameter is stored, but nothing is sent, so the proxy keeps its previous
                // address.
                if (value == null)
                {
                    return;
                }

                switch (value.Type)
                {
                    case BluetoothParameterType.Address:
                        BluetoothSettings.setAddress(((IBluetoothParameterAddress) this.bluetoothParameter).Address ?? string.Empty);
                        break;

                    // COM Port
                    case BluetoothParameterType.ComPort:
                    {
                        // Resolves the COM port to a device address through the system's Bluetooth
                        // serial port entries; a null or empty result leaves the proxy's address
                        // unchanged.
                        string address = BluetoothSerialPort.PortToAddress(((IBluetoothParameterComPort) this.bluetoothParameter).Port);
                        if (!string.IsNullOrEmpty(address))
                        {
                            BluetoothSettings.setAddress(address);
                        }
                    }
                        break;
                }
            }
            get
            {
                // Only address-type parameters are refreshed: the stored address object is updated
                // in place with the proxy's current value before it is returned. COM port
                // parameters are returned as stored.
                if (this.bluetoothParameter != null && this.bluetoothParameter.Type == BluetoothParameterType.Address)
                {
                    ((IBluetoothParameterAddress) this.bluetoothParameter).Address = this.BluetoothSettings.getAddress();
                }
                return this.bluetoothParameter;
            }
        }

        public override ICommunicator Communicator
        {
            set
            {
                this.communicator = value;
                // A new wrapper is created on each set, so the proxy holds a wrapper around the
                // latest communicator.
                this.communicatorProxy = new CommunicatorProxy(this.communicator);
                ProxyObject.getBluetoothSettings().setCommunicator(this.communicatorProxy);
            }
            get { return communicator; }
        }

        #endregion
     
        #region Private members

        #region IProxyObjectHolder<IConnectionParameterProxy> Members

        public IConnectionParameterProxy ProxyObject
        {
            get { return this.proxyObject; }
            private set { this.proxyObject = value; }
        }

        #endregion

        /// <summary>
        /// Fetched from the proxy on each access rather than cached, so this throws if ProxyObject
        /// is null.
        /// </summary>
        private IConnectionParameterBluetoothSettingsProxy BluetoothSettings
        {
            get { return ProxyObject.getBluetoothSettings(); }
        }

        #endregion

        public void UpdateFromProxy()
        {
           // Rebuilds the stored parameter from the proxy's current address through the base class
           // helper, without sending anything back to the proxy.
           this.bluetoothParameter = CreateBluetoothParameterInternal(this.BluetoothSettings.getAddress());
        }
    }
}
