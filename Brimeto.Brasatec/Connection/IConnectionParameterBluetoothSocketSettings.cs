namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connection parameter of a link over a Bluetooth socket.
    /// </summary>
    public interface IConnectionParameterBluetoothSocketSettings : IBluetoothSettings, IConnectionParameter
    {
        /// <summary>
        /// Gets the display name of the parameter.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets or sets the communicator that carries the bytes over an application-side link, or null.
        /// </summary>
        ICommunicator Communicator { get; set; }
    }
}
