namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// The state of the connection of a sensor. The drivers and the application name some states
    /// in several ways; each other name is an alias of one of the states.
    /// </summary>
    public enum ConnectionState
    {
        /// <summary>
        /// The state is not known yet.
        /// </summary>
        Unknown,

        /// <summary>
        /// The sensor is not connected.
        /// </summary>
        Disconnected,

        /// <summary>
        /// The sensor is connecting.
        /// </summary>
        Connecting,

        /// <summary>
        /// The sensor is connected.
        /// </summary>
        Connected,

        /// <summary>
        /// The sensor is disconnecting.
        /// </summary>
        Disconnecting,

        /// <summary>
        /// The link to the instrument was lost; it may come back.
        /// </summary>
        Lost,

        /// <summary>Same as <see cref="Lost"/>.</summary>
        ConnectionLost = Lost,

        /// <summary>Same as <see cref="Connected"/>: the instrument answers on its port.</summary>
        Port = Connected,

        /// <summary>Same as <see cref="Connected"/>.</summary>
        CST_CONNECTED = Connected
    }
}
