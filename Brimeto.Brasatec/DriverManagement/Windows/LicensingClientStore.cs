using System.Xml;
using Brimeto.Licensing;
using Licensing;

namespace Brimeto.Brasatec.DriverManagement.Windows
{
    /// <summary>
    /// License store over the licensing client of this host: the license document is the one the
    /// client keeps.
    /// </summary>
    internal class LicensingClientStore : ILicenseStore
    {
        /// <summary>
        /// The client's license document, or null when it has none.
        /// </summary>
        private readonly XmlDocument document;

        /// <summary>
        /// Initializes a new instance of the <see cref="LicensingClientStore"/> class.
        /// </summary>
        /// <param name="licensing">The licensing client.</param>
        internal LicensingClientStore(V1Licensing licensing)
        {
            this.document = licensing.LoadLicense();
        }

        /// <summary>
        /// Retrieves the client's license document, or null when it has none.
        /// </summary>
        public XmlDocument Load()
        {
            return this.document;
        }

        /// <summary>
        /// Writes nothing back: the licensing client keeps the license document.
        /// </summary>
        public void Save(XmlDocument document)
        {
        }
    }
}
