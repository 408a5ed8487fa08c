using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of the RTX service received over IP.
    /// </summary>
    public interface ICorrectionDataSourceRtxViaIpSettings : ICorrectionDataSource
    {
        /// <summary>
        /// Ntrip server address. Currently not configurable by end user.
        /// </summary>
        string ServerAddress { get; set; }

        /// <summary>
        /// Ntrip server TCP port. Currently not configurable by end user because
        /// we only use the TP SDK which has not port.
        /// </summary>
        int ServerPort { get; set; }

        /// <summary>
        /// Only raised when OnConnectionStatusChanged is called from outside; nothing in this class
        /// raises it on its own.
        /// </summary>
        event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged;

        /// <summary>
        /// Lazily yields the streams in a fixed order; each enumeration starts again from Global.
        /// </summary>
        IEnumerable<RTXDataStream> ListSupportedRTXDataStreams();

        /// <summary>
        /// Gets or sets the stream.
        /// </summary>
        RTXDataStream Stream { get; set; }
    }
}
