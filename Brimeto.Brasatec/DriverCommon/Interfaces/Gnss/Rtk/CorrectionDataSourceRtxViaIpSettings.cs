using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Internet-delivered RTX source; address and port are fixed, only the data stream is
    /// selectable.
    /// </summary>
    public class CorrectionDataSourceRtxViaIpSettings : ICorrectionDataSourceRtxViaIpSettings
    {
        private RTXDataStream _stream;

        public CorrectionDataSourceType Type => CorrectionDataSourceType.RtxViaIp;

        public CorrectionDataSourceRtxViaIpSettings()
        {
            // Starts on the global stream so a new instance always holds a stream that is in the
            // supported list.
            Stream = RTXDataStream.Global;
        }

        /// <summary>
        /// Ntrip server address. Currently not configurable by end user.
        /// </summary>
        public string ServerAddress { get => "TPSDK"; set { } }

        /// <summary>
        /// Ntrip server TCP port. Currently not configurable by end user because
        /// we only use the TP SDK which has not port.
        /// </summary>
        public int ServerPort { get => 0; set { } }
        /// <summary>
        /// Only raised when OnConnectionStatusChanged is called from outside; nothing in this class
        /// raises it on its own.
        /// </summary>
        public virtual event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged;

        public void OnConnectionStatusChanged(NtripConnectionStatusChangedEventArgs ntripConnectionStatusChangedEventArgs)
        {
            // The null-conditional call makes raising safe when no handler is attached.
            ConnectionStatusChanged?.Invoke(this, ntripConnectionStatusChangedEventArgs);
        }

        /// <summary>
        /// Lazily yields the streams in a fixed order; each enumeration starts again from Global.
        /// </summary>
        public IEnumerable<RTXDataStream> ListSupportedRTXDataStreams()
        {
            yield return RTXDataStream.Global;
            yield return RTXDataStream.ManualRegional;
            yield return RTXDataStream.AutoRegional;
            yield return RTXDataStream.OceanicOPP;
        }

        /// <summary>
        /// The setter does not check the value against ListSupportedRTXDataStreams.
        /// </summary>
        public RTXDataStream Stream { get => _stream; set => _stream = value; }
    }
}
