using System;
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec.DriverCommon.Connection
{
    /// <summary>
    /// ConnectionParameterBluetoothSocketSettings holds the settings used for connecting to
    /// a sensor using Bluetooth sockets.
    /// </summary>
    public class ConnectionParameterBluetoothSocketSettings : BluetoothSettingsBase, IConnectionParameterBluetoothSocketSettings
    {
        // Constructors
        public ConnectionParameterBluetoothSocketSettings()
        { }

        /// <summary>
        /// ICommunicator instance to be used when connecting to the sensor over external communication settings.
        /// </summary>
        public virtual ICommunicator Communicator
        {
            // Communicator is null until set.
            get => _communicator;
            set => _communicator = value;
        }


        /// <summary>
        /// Name is a fixed display label, the same for every instance.
        /// </summary>
        public virtual string Name => "Bluetooth Address";


        /// <summary>
        /// Type is always BluetoothSocket, whatever BluetoothParameter holds.
        /// </summary>
        public ConnectionParameterType Type => ConnectionParameterType.BluetoothSocket;
        private ICommunicator _communicator;
    }
}
