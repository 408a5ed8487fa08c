using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverManagement.Windows;
using Brimeto.Licensing.Windows;
using Licensing;

namespace Brimeto.Brasatec.DriverManagement
{
    /// <summary>
    /// Driver management of this host. Licenses come from the licensing client; the trusted driver
    /// assemblies are listed in the configuration file of the SDK assembly.
    /// </summary>
    public class DriverManager : DriverManagerBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DriverManager"/> class.
        /// </summary>
        /// <param name="isvDetails">
        /// The ISV details.
        /// </param>
        public DriverManager(IIsvDetails isvDetails)
            : base(isvDetails)
        {
            this.LicenseFactory = this.GetLicense;

            // For example Brimeto.Brasatec.dll.config beside the SDK assembly, holding
            // <configuration><DriverAssemblies><add value="path"/></DriverAssemblies></configuration>.
            this.HostSerialProvider = () => typeof(DriverManager).Assembly.Location + ".config";
        }

        /// <summary>
        /// Gets the host serial number.
        /// </summary>
        /// <returns>The serial number of this device, as the licensing client knows it.</returns>
        public override string GetHostSerial()
        {
            return LicensingFactory.CreateV1Licensing().SerialNumber.Serial;
        }

        /// <summary>
        /// Reads the application's product license from the licensing client.
        /// </summary>
        /// <returns>The license, or null when none is found or it is not in force.</returns>
        private IApplicationLicense GetLicense(IIsvDetails isvDetails)
        {
            var store = new LicensingClientStore(LicensingFactory.CreateV1Licensing());
            if (store.Load() == null)
            {
                return null;
            }

            var product = new ProductReader(store).FindProduct(isvDetails.ApplicationId);
            var now = DateTime.Now;
            if (product == null || product.Type == ProductLicense.LicenseKind.Unlicensed || now < product.ActivationDate || now > product.ExpirationDate)
            {
                return null;
            }

            return new ProductApplicationLicense(product, isvDetails.ApplicationId, this.GetHostSerial());
        }

        /// <summary>
        /// Application license given by a product license.
        /// </summary>
        private class ProductApplicationLicense : IApplicationLicense
        {
            private readonly ProductLicense product;

            /// <summary>
            /// Initializes a new instance of the <see cref="ProductApplicationLicense"/> class.
            /// </summary>
            /// <param name="product">The product license.</param>
            /// <param name="applicationId">Application ID</param>
            /// <param name="hostSerialNumber">Serial number of the host</param>
            public ProductApplicationLicense(ProductLicense product, string applicationId, string hostSerialNumber)
            {
                this.product = product;
                this.ApplicationId = applicationId;
                this.HostSerialNumber = hostSerialNumber;
            }

            public string ApplicationId { get; private set; }

            public string HostSerialNumber { get; private set; }

            public bool IsSensorDriverAllowed(string sensorModel)
            {
                return Allows(this.product.SensorDrivers(), sensorModel);
            }

            public bool IsSensorTypeAllowed(string sensorType)
            {
                return Allows(this.product.SensorTypes(), sensorType);
            }

            public bool IsGNSSAdvancedAllowed()
            {
                return Allows(this.product.Features(), "GNSSAdvanced");
            }

            public bool IsTotalStationAdvancedAllowed()
            {
                return Allows(this.product.Features(), "TotalStationAdvanced");
            }

            /// <summary>
            /// An empty list licenses all items (see ProductLicense).
            /// </summary>
            private static bool Allows(IList<string> items, string name)
            {
                return items.Count == 0 || items.Contains(name);
            }
        }
    }
}
