namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connection parameter of an IP link.
    /// </summary>
    public interface IConnectionParameterIPSettings : IConnectionParameter
    {
        /// <summary>
        /// Gets or sets the host name or IP address of the instrument.
        /// </summary>
        string Host { get; set; }

        /// <summary>
        /// Gets or sets the port of the instrument.
        /// </summary>
        int Port { get; set; }

        /// <summary>
        /// Gets or sets the communicator that carries the bytes over an application-side link, or null.
        /// </summary>
        ICommunicator Communicator { get; set; }
    }
}
