namespace Licensing
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the license for a specific product.
    /// </summary>
    internal class ProductLicense
    {
        /// <summary>
        /// The product-identifying string of this license.
        /// </summary>
        private string productGuid;

        /// <summary>
        /// The type of our license.
        /// </summary>
        private LicenseKind type;

        /// <summary>
        /// The activation date associated with this license.
        /// </summary>
        private DateTime activationDate;

        /// <summary>
        /// The expiration date associated with this license.
        /// </summary>
        private DateTime expirationDate;

        /// <summary>
        /// The application-specific data provided with this license.
        /// </summary>
        private string applicationData;
        /// <summary>
        /// Initializes an instance of this object.
        /// </summary>
        /// <param name="productGuid">
        /// Product-identifying string of the license.
        /// </param>
        /// <param name="type">
        /// Type of the license.
        /// </param>
        /// <param name="activationDate">
        /// Activation date of the license.
        /// </param>
        /// <param name="expirationDate">
        /// Expiration date of the license.
        /// </param>
        /// <param name="applicationData">
        /// Application-specific data of the license.
        /// </param>
        public ProductLicense(string productGuid, LicenseKind type, DateTime activationDate, DateTime expirationDate, string applicationData)
        {
            this.ProductGuid = productGuid;
            this.Type = type;
            this.ActivationDate = activationDate;
            ExpirationDate = expirationDate;
            this.ApplicationData = applicationData;
        }
        
        /// <summary>
        /// Gets the product identifying string for this license.
        /// </summary>
        /// <value>
        /// A String that identifies this license.
        /// </value>
        public string ProductGuid
        {
            get
            {
                return productGuid;
            }
            private set
            {
                productGuid = value;
            }
        }

        /// <summary>
        /// Gets the type of this license.
        /// </summary>
        /// <value>
        /// The kind of this license.
        /// </value>
        public LicenseKind Type
        {
            get
            {
                return type;
            }
            private set
            {
                type = value;
            }
        }
        
        /// <summary>
        /// Gets the activation date of this license.
        /// </summary>
        /// <value>
        /// The date on which this license was activated.
        /// </value>
        public DateTime ActivationDate
        {
            get
            {
                return activationDate;
            }
            private set
            {
                activationDate = value;
            }
        }

        /// <summary>
        /// Gets the expiration date of this license.
        /// </summary>
        /// <value>
        /// The date on which this license expires.
        /// </value>
        public DateTime ExpirationDate
        {
            get
            {
                return expirationDate;
            }
            private set
            {
                expirationDate = value;
            }
        }

        /// <summary>
        /// Gets the application-specific data of this license.
        /// </summary>
        /// <value>
        /// A String holding the application data.
        /// </value>
        public string ApplicationData
        {
            get
            {
                return applicationData;
            }
            private set
            {
                applicationData = value;
            }
        }

        /// <summary>
        /// Items listed under the SensorDriver key, with known names mapped.
        /// </summary>
        public IList<string> SensorDrivers()
        {
            return GetList("SensorDriver");
        }

        public IList<string> SensorTypes()
        {
            return GetList("SensorType");
        }

        public IList<string> Features()
        {
            return GetList("Features");
        }


        string MapDriverName(string name)
        {
            // Both the short and the prefixed names map to the same driver; comparison is exact
            // and case-sensitive.
            if( (name == "SP80")||(name =="BrimetoSP80") )
                return "SpectraPrecisionGNSS";

            if (name == "FOCUS30")
                return "SpectraPrecisionFOCUS30";

            return name; // return anything else unchanged
        }

        private IList<string> GetList(string key)
        {
            string value = GetValue(key);
            
            if (string.IsNullOrEmpty(value))
            {
                return new List<string>();
            }

            IList<string> items = new List<string>();

            // Splits on commas only; each item is trimmed later, so "A, B" gives "A" and "B".
            string[] parts = value.Split(new[] { ',' });

            for (int index = 0; index < parts.Length; index++)
            {
                string part = parts[index];
                if (string.IsNullOrEmpty(part))
                {
                    // No sensor type specified, meaning all sensor types in license

                    if (index == 0)
                    {
                        // A leading empty item, as in ",A", stops parsing and returns an empty
                        // list, which means all sensor types are licensed.
                        break;
                    }
                    else
                    {
                        // An empty item after the first, as in "A,,B", is skipped and the rest
                        // still count.
                        continue;
                    }
                }

                // Every item, including features and sensor types, passes through the driver-name
                // mapping.
                items.Add(this.MapDriverName(part.Trim()));
            }

            return items;
        }

        private string GetValue(string key)
        {
            // Keys are delimited as "|Key:", so the data must hold a leading bar before each
            // entry, e.g. "|SensorType:A,B|Features:X".
            key = "|" + key + ":";

            // Throws NullReferenceException if ApplicationData is null; the parser always supplies
            // at least an empty string.
            int start = this.ApplicationData.IndexOf(key);
            if (start == -1)
            {
                return string.Empty;
            }

            // The search starts one past the match so the key's own leading bar is not found as
            // the terminator.
            int end = this.ApplicationData.IndexOf('|', start + 1);
            // The last entry runs to the end of the string when no closing bar follows.
            if (end == -1)
            {
                end = this.ApplicationData.Length;
            }

            // For "|Features:X,Y|..." with the key at 0 and the next bar at 13, the value is the 3
            // characters "X,Y".
            string value = this.ApplicationData.Substring(start + key.Length, end - start - key.Length);
            if (string.IsNullOrEmpty(value))
            {
                // A key that is present but empty yields this marker, so callers get a one-item
                // list instead of an empty one; an absent key returns empty.
                value = "nolicense"; // Marker for no license for this feature.
            }

            return value;
        }
        
        /// <summary>
        /// Defines the type of product under license.
        /// </summary>
        public enum LicenseKind
        {
            /// <summary>
            /// Defines a full license.
            /// </summary>
            Full = 0,

            /// <summary>
            /// Defines a timed license.
            /// </summary>
            Timed,

            /// <summary>
            /// Defines a subscription license.
            /// </summary>
            Subscription,
            
            /// <summary>
            /// Defines an unlicensed product.
            /// </summary>
            Unlicensed
        }
    }

    /// <summary>
    /// Definition of a defined driver.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class BuildVersionAttribute : Attribute
    {
        /// <summary>
        /// The version identifier for this driver.
        /// </summary>
        string version;

        /// <summary>
        /// Instantiates an instance of this attribute.
        /// </summary>
        /// <param name="version">
        /// Version string for our driver.
        /// </param>
        public BuildVersionAttribute(string version)
        {
            // A null version is rejected; an empty string is accepted.
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            this.Version = version;
        }

        /// <summary>
        /// Gets the version of our driver.
        /// </summary>
        public string Version
        {
            get
            {
                return version;
            }
            private set
            {
                version = value;
            }
        }
    }
}
