// Stand-in for Brimeto.Licensing, the vendor's licensing client, which adds product licences and
// downloads them from the vendor's licence server. There is no licence server here: this stand-in
// always refuses. Adding or downloading a licence fails with a clear message, no licence is ever
// stored, and LoadLicense always finds none. Only the members G3DTools and the driver manager call
// are here; the factory is in Windows/LicensingFactory.cs.
using System;
using System.Xml;

namespace Brimeto.Licensing
{
    /// <summary>
    /// The licensing client of this host.
    /// </summary>
    public class V1Licensing
    {
        private const string Refused = "No licence server is available: this licensing client is a stand-in that always refuses.";

        private readonly SerialNumber _serialNumber = new SerialNumber(Environment.MachineName);

        /// <summary>
        /// Serial number of this host, to which licences are bound.
        /// </summary>
        public SerialNumber SerialNumber => _serialNumber;

        /// <summary>
        /// Adds the product licence of the given key for this host. Always refused.
        /// </summary>
        public void AddProductLicense(string email, string password, string productKey, string serial)
        {
            throw new InvalidOperationException("Product licence not added. " + Refused);
        }

        /// <summary>
        /// Downloads this host's licences from the licence server. Always refused.
        /// </summary>
        public void DownloadLicense()
        {
            throw new InvalidOperationException("Licence not downloaded. " + Refused);
        }

        /// <summary>
        /// Gives the licence document stored on this host, or null when there is none. There is
        /// never one.
        /// </summary>
        public XmlDocument LoadLicense()
        {
            return null;
        }
    }

    /// <summary>
    /// Serial number of a host.
    /// </summary>
    public class SerialNumber
    {
        public SerialNumber(string serial)
        {
            Serial = serial;
        }

        public string Serial { get; private set; }
    }
}
