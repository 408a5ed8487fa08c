namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connection parameter of a link over an RS-232 serial port.
    /// </summary>
    public interface IConnectionParameterSerialSettings : IConnectionParameter
    {
        /// <summary>
        /// Gets or sets the number of the serial port, 1 for COM1.
        /// </summary>
        int Port { get; set; }

        /// <summary>
        /// Gets or sets the communicator that carries the bytes over an application-side link, or null.
        /// </summary>
        ICommunicator Communicator { get; set; }
    }
}
