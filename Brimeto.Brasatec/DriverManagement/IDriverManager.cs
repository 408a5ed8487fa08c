using System;
using System.Collections.Generic;
using System.Reflection;

namespace Brimeto.Brasatec.DriverManagement
{
    /// <summary>
    /// Defines methods and properties common to all driver loading mechanisms.
    /// </summary>
    public interface IDriverManager
    {
        /// <summary>
        /// Instantiates an instance of the driver that implements the specified driver information.
        /// </summary>
        /// <param name="driverInformation">
        /// Driver information interface implemented on the driver we wish to instantiate.
        /// </param>
        IDriver CreateDriver(IDriverInformation driverInformation);

        /// <summary>
        /// Loads the driver assembly at the file path provided.
        /// </summary>
        /// <param name="driverAssemblyPath">
        /// File path to the driver module to instantiate.
        /// </param>
        /// <returns>
        /// An IDriver-implementing object on which the driver may be accessed, if the driver is supported.
        /// If unsupported, null will be returned.
        /// </returns>
        IDriver LoadFrom(string driverAssemblyPath);

        /// <summary>
        /// Lists the set of available drivers.
        /// </summary>
        /// <returns>
        /// Collection of IDriverInformationObjects that identify our available drivers.
        /// </returns>
        IList<IDriverInformation> ListAvailableDrivers();

        /// <summary>
        /// Indicates whether a driver is supported under the current host license.
        /// </summary>
        /// <param name="assembly">
        /// Assembly containing the driver to test for support.
        /// </param>
        /// <returns>
        /// True if supported, false if unsupported.
        /// </returns>
        bool IsSupported(Assembly assembly);

        /// <summary>
        /// Indicates whether a driver is supported under the current host license.
        /// </summary>
        /// <param name="driverAssemblyPath">
        /// File path to driver to check for support.
        /// </param>
        /// <returns>
        /// True if supported, false if unsupported.
        /// </returns>
        bool IsSupported(string driverAssemblyPath);

        /// <summary>
        /// Indicates whether a driver is licensed under the current host license.
        /// </summary>
        /// <param name="assembly">
        /// Assembly containing the driver to test for license.
        /// </param>
        /// <returns>
        /// True if supported and licensed, false otherwise.
        /// </returns>
        bool IsLicensed(Assembly assembly);

        /// <summary>
        /// Indicates whether a driver is licensed under the current host license.
        /// </summary>
        /// <param name="driverAssemblyPath">
        /// File path to driver to check for license.
        /// </param>
        /// <returns>
        /// True if supported and licensed, false otherwise.
        /// </returns>
        bool IsLicensed(string driverAssemblyPath);

        /// <summary>
        /// Registers the drivers found in an assembly and returns information for each of them.
        /// </summary>
        IDriverInformation[] RegisterDriverAssembly(Assembly assembly);

        /// <summary>
        /// Returns the host serial number.
        /// </summary>
        string GetHostSerial();

        /// <summary>
        /// Begins retrieving the host serial number.
        /// </summary>
        IAsyncResult BeginGetHostSerial(AsyncCallback asyncCallback);

        /// <summary>
        /// Completes a call started with BeginGetHostSerial and returns the host serial number.
        /// </summary>
        string EndGetHostSerial(IAsyncResult asyncResult);
    }
}
