using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A correction data source reached over TCP/IP.
    /// </summary>
    public interface ICorrectionDataSourceTCPSettings : ICorrectionDataSourceAdvanced
    {
        /// <summary>
        /// Occurs when the connection status changes.
        /// </summary>
        event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged;

        /// <summary>
        /// Gets or sets the server address.
        /// </summary>
        string ServerAddress { get; set; }

        /// <summary>
        /// Gets or sets the server port.
        /// </summary>
        int ServerPort { get; set; }
    }
}
