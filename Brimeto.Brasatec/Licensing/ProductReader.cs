using System;
using System.Xml;
using System.Runtime.InteropServices;
using System.Globalization;

namespace Licensing
{
    /// <summary>
    /// Parses license information and answers questions regarding driver support.
    /// </summary>
    internal class ProductReader
    {
        /// <summary>
        /// XML document containing license information.
        /// </summary>
        private XmlDocument document;
        
        /// <summary>
        /// Constructs and initializes an instance of this object.
        /// </summary>
        /// <param name="xmlProvider">
        /// License store instance that will be used to retrieve the license file contents.
        /// </param>
        internal ProductReader(ILicenseStore xmlProvider)
        {
            // The document is written back through the store straight after loading, so every
            // reader construction also performs a save.
            document = xmlProvider.Load();
            xmlProvider.Save(document);
        }
        
        /// <summary>
        /// Parses the license information and returns an instance defining the license. 
        /// </summary>
        /// <param name="driverUniqueId">
        /// Identifying string for the requested driver.
        /// </param>
        /// <returns>
        /// ProductLicense instance containing the definition of the license, or null if none is found. 
        /// </returns>
        internal ProductLicense FindProduct(string driverUniqueId)
        {
            DateTime activation = DateTime.MinValue;
            // Without an expiration element the license never expires, and without an activation
            // element it counts as active since DateTime.MinValue.
            DateTime expiration = DateTime.MaxValue;
            string applicationData;

            // Throws FormatException before any lookup when the identifier is not a valid GUID;
            // comparing Guid values rather than strings makes case and brace style irrelevant.
            Guid productGuid = new Guid(driverUniqueId);

            foreach (XmlElement product in document.DocumentElement.SelectNodes("product"))
            {
                XmlElement guidElement = product.SelectSingleNode("guid") as XmlElement;

                if (guidElement != null)
                {
                    // A product whose guid text is not a valid GUID throws here and ends the whole
                    // search, even if a later product would match.
                    if (productGuid == new Guid(guidElement.InnerText))
                    {
                        // Product Type
                        ProductLicense.LicenseKind kind = ProductLicense.LicenseKind.Unlicensed;
                        
                        // A missing type element leaves the license Unlicensed, while any
                        // unrecognised type text becomes Subscription.
                        XmlElement typeElement = product.SelectSingleNode("type") as XmlElement;
                        if (typeElement != null)
                        {
                            // Lower-casing before comparing makes "Timed" and "FULL" match as
                            // well.
                            string typeName = typeElement.InnerText.ToLower();
                            if(typeName == "timed")
                            {
                                kind = ProductLicense.LicenseKind.Timed;
                            }
                            else if (typeName == "full")
                            {
                                kind = ProductLicense.LicenseKind.Full;
                            }
                            else
                            {
                                kind = ProductLicense.LicenseKind.Subscription;
                            }
                        }

                        // Activation Date
                        XmlElement activationElement = product.SelectSingleNode("activation") as XmlElement;
                        if (activationElement != null)
                        {
                            // Parsed with the invariant culture so the stored date reads the same
                            // on any machine locale; malformed text throws FormatException.
                            activation = DateTime.Parse(activationElement.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                        }

                        // Expiration Date
                        XmlElement expirationElement = product.SelectSingleNode("expiration") as XmlElement;
                        if (expirationElement != null)
                        {
                            expiration = DateTime.Parse(expirationElement.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                        }

                        // Application Data
                        applicationData = string.Empty;
                        XmlElement applicationDataElement = product.SelectSingleNode("applicationdata") as XmlElement;
                        if (applicationDataElement != null)
                        {
                            applicationData = applicationDataElement.InnerText;
                        }
                        
                        // Only the first product with a matching guid is used; later duplicates
                        // are ignored.
                        return new ProductLicense(driverUniqueId, kind, activation, expiration, applicationData);
                    }
                }
            }

            // No product element carries the requested guid.
            return null;
        }
    }
}
