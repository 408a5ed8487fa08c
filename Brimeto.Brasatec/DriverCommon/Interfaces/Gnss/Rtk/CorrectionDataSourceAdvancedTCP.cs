/*
 * Abstract base for correction sources reached over TCP. It keeps the server address and port in
 * plain backing fields, and it raises a connection status event. Its members are virtual, so
 * subclasses can replace the storage or the event.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    public abstract class CorrectionDataSourceAdvancedTCP : CorrectionDataSourceAdvancedBase, ICorrectionDataSourceTCPSettings
    {
        private string _serverAddress;
        private int _serverPort;

        public CorrectionDataSourceAdvancedTCP(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats) :
            base(supportedCorrectionDataFormats)
        {
        }

        public virtual event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged;

        public virtual string ServerAddress { get => _serverAddress; set => _serverAddress = value; }

        public virtual int ServerPort { get => _serverPort; set => _serverPort = value; }

        public void OnConnectionStatusChanged(NtripConnectionStatusChangedEventArgs ntripConnectionStatusChangedEventArgs)
        {
            // The null-conditional call makes raising the event a no-op when nothing is
            // subscribed.
            ConnectionStatusChanged?.Invoke(this, ntripConnectionStatusChangedEventArgs);
        }
    }
}
