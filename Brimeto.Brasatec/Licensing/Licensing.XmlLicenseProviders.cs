using Brimeto.Brasatec.DriverManagement;
using System.Xml;

namespace Licensing
{
    /// <summary>
    /// Defines methods and properties associated with a license provider.
    /// </summary>
    internal interface ILicenseStore
    {
        /// <summary>
        /// Retrieves an XmlDocument that defines the client license.
        /// </summary>
        XmlDocument Load();

        /// <summary>
        /// Saves the XML document that defines the client license.
        /// </summary>
        void Save(XmlDocument document);
    }
}
