/*
 * Holds the single active sensor driver and handles product licensing. The static constructor
 * creates the driver manager with application details. LoadAssembly registers a driver assembly
 * and, like ReloadDriver, replaces Driver with one built from the first available driver,
 * disposing the previous one through Dispose. Errors are reported through SensorManager.ErrorExt
 * and turned into false returns.
 */
using System;
using System.Linq;
using System.Reflection;
using Brimeto.Licensing;
using Brimeto.Licensing.Windows;
using Brimeto.Brasatec;
namespace G3DTools.Sensor
{
    public static class DriverManager
    {
        private static Brimeto.Brasatec.DriverManagement.DriverManager _driverManager;
        public static IDriver Driver { get; private set; }

        static DriverManager()
        {
            _driverManager = new Brimeto.Brasatec.DriverManagement.DriverManager(new ApplicationDetails());
        }

        /// <summary>
        /// Any exception from the license check counts as unlicensed.
        /// </summary>
        public static bool IsLicensed(string assemblyPath)
        {
            try
            {
                return _driverManager.IsLicensed(assemblyPath);
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
                return false;
            }
        }

        public static bool LoadAssembly(string assemblyPath)
        {
            try
            {
                var assembly = Assembly.LoadFrom(assemblyPath);
                _driverManager.RegisterDriverAssembly(assembly);
                // First is taken before Dispose, so when no driver is available the exception
                // leaves the current Driver in place; if CreateDriver throws, Driver is already
                // null.
                var driverInformation = _driverManager.ListAvailableDrivers().First();
                Dispose();
                Driver = _driverManager.CreateDriver(driverInformation);
                return true;
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        public static bool ReloadDriver()
        {
            try
            {
                var driverInformation = _driverManager.ListAvailableDrivers().First();
                Dispose();
                Driver = _driverManager.CreateDriver(driverInformation);
                return true;
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        /// <summary>
        /// Disposes the current driver if there is one and clears the reference; calling it again
        /// with no driver does nothing.
        /// </summary>
        public static void Dispose()
        {
            Driver?.Dispose();
            Driver = null;
        }

        public static void AddProductLicense()
        {
            try
            {
                // Registers the product license against the serial number reported by the
                // licensing object.
                var licensing = LicensingFactory.CreateV1Licensing();
                licensing.AddProductLicense("licensing@vendor.example", "<LICENSE_PASSWORD>",
                    "<PRODUCT_LICENSE_KEY>",
                    licensing.SerialNumber.Serial);
            }
            catch (Exception ex) when (!ex.Message.Contains("Maximum number of allowed trials already used."))
            {
                throw;
            }
        }

        public static void LicenseOnline()
        {
            try
            {
                var licensing = LicensingFactory.CreateV1Licensing();
                licensing.DownloadLicense();
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
        }

        /// <summary>
        /// Identifies the application to the driver manager; IsvDetails returns the instance
        /// itself.
        /// </summary>
        private class ApplicationDetails : Brimeto.Brasatec.DriverManagement.IIsvDetails
        {
            public Brimeto.Brasatec.DriverManagement.IIsvDetails IsvDetails => this;
            public string IsvName => "GUIDER 3D";
            public string ApplicationId => "<APPLICATION_ID>";
        }
    }
}
