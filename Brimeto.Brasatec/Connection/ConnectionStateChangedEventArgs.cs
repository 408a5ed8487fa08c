using System;

namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Event data of a change of the connection state.
    /// </summary>
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="sensor">The sensor whose connection changed.</param>
        /// <param name="connectionState">The new state.</param>
        public ConnectionStateChangedEventArgs(ISensor sensor, ConnectionState connectionState)
        {
            this.Sensor = sensor;
            this.ConnectionState = connectionState;
        }

        /// <summary>
        /// Gets the sensor whose connection changed.
        /// </summary>
        public ISensor Sensor { get; private set; }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public ConnectionState ConnectionState { get; private set; }
    }
}
