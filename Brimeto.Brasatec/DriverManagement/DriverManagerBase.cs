namespace Brimeto.Brasatec.DriverManagement
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Xml;
    using Brimeto.Brasatec.Core;
    using System.Xml.Linq;

    /// <summary>
    /// Base implementation of the driver management.
    /// </summary>
    public abstract class DriverManagerBase : IDriverManager
    {
        private Func<IIsvDetails, IApplicationLicense> getLicense;
        private Func<string> getDependencyLoaderConfig;

        /// <summary>
        /// The ISV details.
        /// </summary>
        protected readonly IIsvDetails _isvDetails;

        private bool trustedAssembliesLoaded;

        /// <summary>
        /// List of drivers in this base implementation.
        /// </summary>
        protected readonly List<DriverMetadata> _drivers = new List<DriverMetadata>();

        /// <summary>
        /// Initializes a new instance of the <see cref="DriverManagerBase"/> class.
        /// </summary>
        /// <param name="isvDetails">
        /// The ISV details.
        /// </param>
        public DriverManagerBase(IIsvDetails isvDetails)
        {
            // The ISV details are needed for every license check, so they are required at
            // construction.
            if (isvDetails == null)
            {
                throw new ArgumentNullException("isvDetails");
            }

            this._isvDetails = isvDetails;
        }

        /// <summary>
        /// Gets or sets the license func.
        /// </summary>
        internal Func<IIsvDetails, IApplicationLicense> LicenseFactory
        {
            get
            {
                return this.getLicense;
            }

            set
            {
                this.getLicense = value;
            }
        }

        /// <summary>
        /// Gets or sets the dependency config func.
        /// </summary>
        internal Func<string> HostSerialProvider
        {
            get
            {
                return this.getDependencyLoaderConfig;
            }

            set
            {
                this.getDependencyLoaderConfig = value;
            }
        }

        /// <summary>
        /// Gets the host serial number.
        /// </summary>
        /// <returns>The serial number of this device.</returns>
        public abstract string GetHostSerial();

        /// <summary>
        /// Create a driver for the given driver information.
        /// </summary>
        /// <param name="driverInformation">driver information
        /// An <see cref="IDriver"/> instance for the given driver information.</param>
        /// <returns>Driver instance.</returns>
        public IDriver CreateDriver(IDriverInformation driverInformation)
        {
            if (driverInformation == null)
            {
                throw new ArgumentNullException("Driver information.");
            }

            // SingleOrDefault throws if two entries match, but registration keeps at most one
            // entry per id and version.
            var driverMetadata = this._drivers.SingleOrDefault(o => o.IncludesEqualDriverInformation(driverInformation));
            if (driverMetadata == null)
            {
                throw new ArgumentException("No driver known which matches the given IDriverInformation.", "driver information");
            }

            var driverType = driverMetadata.DriverType;

            // The license factory must be assigned before use. A null license is allowed only for
            // drivers that skip the check below.
            IApplicationLicense license = this.LicenseFactory(this._isvDetails);

            // Only validate license for brimeto products
            if (!this.IsMockDriver(driverMetadata.Driver, this._isvDetails))
            {
                if (license == null)
                {
                    throw new LicenseException("No license found for driver " + driverInformation.DisplayName);
                }

                if (!license.IsSensorDriverAllowed(driverInformation.LicenseName))
                {
                    throw new LicenseException("Invalid license for driver " + driverInformation.DisplayName);
                }
            }

            ConstructorInfo constructorWithLicense = null;

#pragma warning disable 3001, 3002
            // Only non-public instance constructors are searched, so a driver must declare a
            // non-public constructor that takes exactly one IApplicationLicense. Public
            // constructors are never used.
            var constructors = driverType.GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic);
            for (var i = 0; i < constructors.Length; i++)
            {
                var cunstructor = constructors[i];

                var pars = cunstructor.GetParameters();
                if (pars.Length == 1 && pars[0].ParameterType == typeof(IApplicationLicense))
                {
                    constructorWithLicense = cunstructor;
                    break;
                }
            }

            var invData = new object[] { license };

            if (constructorWithLicense == null)
            {
                throw new InvalidDriverException(string.Format("'{0}' has no suitable constructor", driverType));
            }

            IDriver driver;
            try
            {
                // The license passed in may be null for drivers that skip the license check.
                // Exceptions from the driver constructor are unwrapped so the caller sees the
                // driver's own error as the inner exception.
                driver = (IDriver)constructorWithLicense.Invoke(invData);
            }
            catch (TargetInvocationException ex)
            {
                throw new InvalidDriverException(string.Format("Failed to load {0} driver.", driverMetadata.Driver.DisplayName), ex.InnerException);
            }

            return driver;
        }

        /// <summary>
        /// Create a driver with the given driver assembly.
        /// </summary>
        /// <param name="driverAssemblyPath">Path to the driver dll</param>
        /// <returns>Driver instance.</returns>
        public IDriver LoadFrom(string driverAssemblyPath)
        {
            var driverAssembly = Assembly.LoadFrom(driverAssemblyPath);
            // Single requires the assembly to register exactly one driver; an assembly with
            // several drivers throws here.
            var driverInfo = this.RegisterDriverAssembly(driverAssembly).Single();

            return this.CreateDriver(driverInfo);
        }

        /// <summary>
        /// Lists the available drivers.
        /// </summary>
        /// <returns>List of available drivers</returns>
        public IList<IDriverInformation> ListAvailableDrivers()
        {
            // The first listing triggers loading of the configured assemblies; later calls only
            // copy the current list.
            this.LoadTrustedAssemblies(this._isvDetails);
            return new List<IDriverInformation>(this._drivers.Select(o => o.Driver));
        }

        /// <summary>
        /// Checks if a driver is supported on this device (platform dependent).
        /// </summary>
        /// <param name="driverAssemblyPath">The driver to be checked.</param>
        /// <returns>True if the driver is supported or false if not.</returns>
        public virtual bool IsSupported(string driverAssemblyPath)
        {
            if (string.IsNullOrEmpty(driverAssemblyPath))
            {
                return false;
            }

            Assembly assembly;
            try
            {
                assembly = Assembly.LoadFrom(driverAssemblyPath);
            }
            catch (Exception)
            {
                return false;
            }

            return this.IsSupported(assembly);
        }

        /// <summary>
        /// Checks if a driver is supported on this device (platform dependent).
        /// </summary>
        /// <param name="assembly">The driver assembly to be checked.</param>
        /// <returns>True if the driver is supported or false if not.</returns>
        public virtual bool IsSupported(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("Assembly");
            }

            try
            {
                var types = assembly.GetTypes();

                // The first type carrying a SensorDriverAttribute decides the answer; later types
                // in the assembly are never examined.
                for (var t = 0; t < types.Length; t++)
                {
                    var type = types[t];

                    // Inherited attributes are ignored, so the attribute must be declared on the
                    // driver type itself.
                    var data = type.GetCustomAttributes(false);

                    SensorDriverAttribute attribute = null;
                    for (var k = 0; k < data.Length; k++)
                    {
                        attribute = data[k] as SensorDriverAttribute;
                        if (attribute != null)
                        {
                            // The driver information type named by the attribute needs a public
                            // parameterless constructor, since registration creates it that way.
                            if (attribute.DriverInformation.GetConstructor(new Type[0]) == null)
                            {
                                return false;
                            }

                            return type.GetInterfaces().Contains(typeof(IDriver));
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Checks whether this driver is licensed, based on isv details.
        /// </summary>
        /// <param name="driverAssemblyPath">Assembly location</param>
        /// <returns>True when assembly is found and valid.
        /// False when assembly not found or error occurs, when license is not allowed.</returns>
        public virtual bool IsLicensed(string driverAssemblyPath)
        {
            if (string.IsNullOrEmpty(driverAssemblyPath))
            {
                return false;
            }

            Assembly assembly;
            try
            {
                assembly = Assembly.LoadFrom(driverAssemblyPath);
            }
            catch (Exception)
            {
                return false;
            }

            return this.IsLicensed(assembly);
        }

        /// <summary>
        /// Checks whether this driver is licensed, based on isv details.
        /// </summary>
        /// <param name="assembly">Assembly location.</param>
        /// <returns>True when assembly is found and valid.
        /// False when assembly not found or error occurs, when license is not allowed.</returns>
        public virtual bool IsLicensed(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("Assembly");
            }

            // With no license every driver counts as unlicensed, even those that CreateDriver
            // would accept without one.
            IApplicationLicense license = this.LicenseFactory(this._isvDetails);

            if (license == null)
            {
                return false;
            }

            // Unlike IsSupported, type load errors are not caught here and reach the caller.
            var types = assembly.GetTypes();

            for (var t = 0; t < types.Length; t++)
            {
                var type = types[t];

                object[] data = type.GetCustomAttributes(false);

                SensorDriverAttribute attribute = null;

                for (var k = 0; k < data.Length; k++)
                {
                    attribute = data[k] as SensorDriverAttribute;
                    if (attribute != null)
                    {
                        ConstructorInfo def = attribute.DriverInformation.GetConstructor(new Type[0]);
                        if (def == null)
                        {
                            return false;
                        }

                        // A throwaway driver information instance is created only to read its
                        // license name.
                        var driverInfo = (IDriverInformation)def.Invoke(null);

                        return license.IsSensorDriverAllowed(driverInfo.LicenseName);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Registers the drivers contained in the given assembly.
        /// </summary>
        /// <param name="assembly">The driver assembly.</param>
        /// <returns>The driver information of the registered drivers.</returns>
        public virtual IDriverInformation[] RegisterDriverAssembly(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("Assembly");
            }

            IApplicationLicense license = this.LicenseFactory(this._isvDetails);

            var drivers = this._drivers;
            // Trusted assemblies are registered first, so their drivers are already in the list
            // when this assembly's drivers are matched by unique id and version.
            this.LoadTrustedAssemblies(this._isvDetails);

            var loadedDrivers = new List<IDriverInformation>();
            try
            {
                // Check version after we have loaded trusted drivers
                var assemblyVersion = assembly.GetName().Version;
                var sdkVersion = typeof(ISensor).Assembly.GetName().Version;
                if (assemblyVersion != sdkVersion)
                {
                    throw new InvalidDriverException(string.Format("Registering driver '{0}': Version does not match BRASATEC version. [Driver version: {1}, BRASATEC version: {2}]", assembly.GetName().Name, assemblyVersion, sdkVersion));
                }

                var types = assembly.GetTypes();

                for (var t = 0; t < types.Length; t++)
                {
                    var type = types[t];

                    object[] data = type.GetCustomAttributes(false);

                    for (var i = 0; i < data.Length; i++)
                    {
                        Attribute attr = (Attribute)data[i];

                        SensorDriverAttribute attribute = attr as SensorDriverAttribute;
                        if (attribute != null)
                        {
                            ConstructorInfo def = attribute.DriverInformation.GetConstructor(new Type[0]);
                            if (def == null)
                            {
                                throw new InvalidDriverException(string.Format("'{0}' has no default constructor.", attribute.DriverInformation.Name));
                            }

                            var driverInformation = (IDriverInformation)def.Invoke(null);

                            // Only validate license for brimeto products
                            if (!this.IsMockDriver(driverInformation, this._isvDetails))
                            {
                                if (license == null)
                                {
                                    throw new LicenseException("No license found for driver " + driverInformation.DisplayName);
                                }

                                if (!license.IsSensorDriverAllowed(driverInformation.LicenseName))
                                {
                                    throw new LicenseException("Invalid license for driver " + driverInformation.DisplayName);
                                }
                            }

                            // A driver with the same unique id and version as one already known
                            // reuses that entry, so registering an assembly twice adds no
                            // duplicates. Its DriverType is replaced by this type.
                            var driverMetadata = drivers.SingleOrDefault(o => o.IncludesEqualDriverInformation(driverInformation));
                            if (driverMetadata == null)
                            {
                                driverMetadata = new DriverMetadata(driverInformation);
                                drivers.Add(driverMetadata);
                            }

                            // The driver is recorded as loaded before the IDriver check, but the
                            // list is lost if that check throws.
                            loadedDrivers.Add(driverInformation);

                            if (!type.GetInterfaces().Contains(typeof(IDriver)))
                            {
                                throw new InvalidDriverException(string.Format("'{0}' has a SensorDriverAttribute but does not implement IDriver", type.Name));
                            }

                            driverMetadata.DriverType = type;
                        }
                    }
                }
            }
            catch (LicenseException)
            {
                throw;
            }
            catch (InvalidDriverException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new InvalidDriverException("An exception occurred while trying to register the driver assembly.", ex);
            }

            // An assembly with no attributed type is an error, not an empty result, so LoadFrom's
            // Single call always has at least one element.
            if (loadedDrivers.Count == 0)
            {
                throw new InvalidDriverException(string.Format("Assembly '{0}' does not contain any driver.", assembly.FullName));
            }

            return loadedDrivers.ToArray();
        }

        /// <summary>
        /// Get the host serial asynchronously.
        /// </summary>
        /// <param name="asyncCallback">The asynchronous call back.</param>
        /// <returns>Result from asynchronous processing.</returns>
        public IAsyncResult BeginGetHostSerial(AsyncCallback asyncCallback)
        {
            // The caller must pass the returned result to EndGetHostSerial, which blocks until the
            // serial is available.
            return AsyncHostSerialResult.Start(this.GetHostSerial, asyncCallback);
        }

        /// <summary>
        /// Ends asynchronous operation for 'GetHostSerial'.
        /// </summary>
        /// <param name="asyncResult">Asynchronous result.</param>
        /// <returns>HostSerial number for the device running BRASATEC.</returns>
        public string EndGetHostSerial(IAsyncResult asyncResult)
        {
            return AsyncHostSerialResult.GetCompletedResult(asyncResult);
        }

        /// <summary>
        /// Returns true for drivers that skip the license check. Some license names are exempt only
        /// for a specific application id, while the last two are exempt for every application.
        /// </summary>
        private bool IsMockDriver(IDriverInformation driverInformation, IIsvDetails isvDetails)
        {
            if (isvDetails.ApplicationId == "41636AD5-B9C1-4AF3-9A7A-2379DCFB9405")
            {
                // RSeries driver testing on PC
                if (driverInformation.LicenseName == "BrimetoRSeries")
                {
                    return true;
                }

                // SpectraPrecisionGNSS driver testing on PC
                if (driverInformation.LicenseName == "SpectraPrecisionGNSS")
                {
                    return true;
                }
            }

            if (isvDetails.ApplicationId == "42bd3947-2157-4847-be0c-22290c566973")
            {
                // SX series testing on PC
                if (driverInformation.LicenseName == "BrimetoSXSeries")
                {
                    return true;
                }
            }

            if (driverInformation.LicenseName == "BrimetoMockGNSS")
            {
                return true;
            }

            if (driverInformation.LicenseName == "AndroidInternalGPS")
            {
                return true;
            }

            return false;
        }

        private void LoadTrustedAssemblies(IIsvDetails isvDetails)
        {
            if (this.trustedAssembliesLoaded)
            {
                return;
            }

            // The flag is set before any loading, so the recursive RegisterDriverAssembly calls
            // below return here at once instead of re-reading the file. It also means a failure
            // partway through is never retried.
            this.trustedAssembliesLoaded = true;

            // Despite its name, this provider supplies the path of the XML file that lists driver
            // assemblies. It must be set before the first listing or registration, or this call
            // throws.
            var configFile = this.HostSerialProvider();
            if (!File.Exists(configFile))
            {
                // No trusted assemblies are configured
                return;
            }

            using (TextReader reader = new StreamReader(configFile))
            {
                // DTDs are prohibited and no resolver is used, so the file cannot pull in external
                // entities. Expected shape: <configuration><DriverAssemblies><add
                // value="path"/>...</DriverAssemblies></configuration>.
                var document = XElement.Load(XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));

                if (document.Name != "configuration")
                {
                    // Not a valid config file
                    return;
                }

                var trustedDriverAssemblies = document.Element("DriverAssemblies");
                if (trustedDriverAssemblies == null)
                {
                    // No trusted driver assemblies configured
                    return;
                }

                foreach (var driverAssembly in trustedDriverAssemblies.Elements("add"))
                {
                    var driverAssemblyPath = driverAssembly.Attribute("value");

                    // Entries whose file does not exist are skipped silently. An add element
                    // without a value attribute gives a null attribute here.
                    if (File.Exists(driverAssemblyPath.Value))
                    {
                        var assembly = Assembly.LoadFrom(driverAssemblyPath.Value);
                        // Unlicensed assemblies are skipped, so one bad entry does not stop the
                        // rest. A RegisterDriverAssembly failure, however, propagates out of the
                        // loop.
                        if (!this.IsLicensed(assembly))
                        {
                            // No license so no point in loading the driver
                            continue;
                        }

                        this.RegisterDriverAssembly(assembly);
                    }
                }
            }
        }

        /// <summary>
        /// Information about drivers
        /// </summary>
        protected class DriverMetadata
        {
            /// <summary>
            /// Driver meta data
            /// </summary>
            private IDriverInformation driver;

            /// <summary>
            /// Driver type
            /// </summary>
            private Type driverType;

            /// <summary>
            /// Initializes a new instance of the <see cref="DriverMetadata"/> class.
            /// </summary>
            /// <param name="driver">Driver information</param>
            public DriverMetadata(IDriverInformation driver)
            {
                this.Driver = driver;
                // The type stays null until registration finds the attributed class.
                this.DriverType = null;
            }

            /// <summary>
            /// Gets or sets the driver
            /// </summary>
            public IDriverInformation Driver
            {
                get { return this.driver; }

                private set { this.driver = value; }
            }

            /// <summary>
            /// Gets or sets the driver type
            /// </summary>
            public Type DriverType
            {
                get { return this.driverType; }

                set { this.driverType = value; }
            }

            /// <summary>
            /// Determines whether the driver info equals another
            /// </summary>
            /// <param name="driverInformation">Driver information</param>
            /// <returns>False if not the same.</returns>
            public bool IncludesEqualDriverInformation(IDriverInformation driverInformation)
            {
                // Two entries match only when both unique id and version are equal, so different
                // versions of the same driver are kept side by side.
                return driverInformation.UniqueId == this.Driver.UniqueId && driverInformation.Version == this.Driver.Version;
            }
        }

        /// <summary>
        /// No license for a driver which is missing one.
        /// </summary>
        /// <remarks>
        /// This supports all drivers including bluetooth and serial drivers which are referencing
        /// the main SDK dlls.
        /// </remarks>
        protected class NoLicenseLicense : IApplicationLicense
        {
            /// <summary>
            /// Application identification that is allowed to use the device/SDK/etc
            /// ISV is application runner.
            /// </summary>
            private string applicationId;

            /// <summary>
            /// Host serial number required to make sure someone doesn't just copy the application
            /// to a new host.
            /// </summary>
            private string hostSerialNumber;

            /// <summary>
            /// Initializes a new instance of the <see cref="NoLicenseLicense"/> class.
            /// </summary>
            /// <param name="applicationId">Application ID</param>
            /// <param name="hostSerialNumber">Serial number of the host</param>
            public NoLicenseLicense(string applicationId, string hostSerialNumber)
            {
                this.HostSerialNumber = hostSerialNumber;
                this.ApplicationId = applicationId;
            }

            /// <summary>
            /// Gets the application ID
            /// </summary>
            /// <value>Application ID</value>
            public string ApplicationId
            {
                get { return this.applicationId; }

                private set { this.applicationId = value; }
            }

            /// <summary>
            /// Gets the host serial number
            /// </summary>
            /// <value>Serial number</value>
            public string HostSerialNumber
            {
                get { return this.hostSerialNumber; }

                private set { this.hostSerialNumber = value; }
            }

            /// <summary>
            /// Checks if a driver license is valid.
            /// </summary>
            /// <param name="sensorModel">Sensor model </param>
            /// <returns>True allowed.</returns>
            public bool IsSensorDriverAllowed(string sensorModel)
            {
                // Every check in this license answers true, so any driver, sensor type or feature
                // is allowed.
                return true;
            }

            /// <summary>
            /// Checks if a sensor type is allowed (such as GNSS rovers or total stations).
            /// </summary>
            /// <param name="sensorType">Sensor type (see SensorType)</param>
            /// <returns>Whether the sensor type is allowed</returns>
            public bool IsSensorTypeAllowed(string sensorType)
            {
                return true;
            }

            /// <summary>
            /// Checks if continuous static access is allowed.
            /// </summary>
            /// <returns>True allowed.</returns>
            public bool IsGNSSAdvancedAllowed()
            {
                return true;
            }

            /// <summary>
            /// Checks if advanced TS is allowed.
            /// </summary>
            /// <returns>True allowed.</returns>
            public bool IsTotalStationAdvancedAllowed()
            {
                return true;
            }
        }

        /// <summary>
        /// Wrapper that makes methods async friendly (begin and end methods).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "INT")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "INT")]
        private class AsyncHostSerialResult : IAsyncResult
        {
            private const int StatePending = 0;
            private const int StateCompletedSynchronously = 1;
            private const int StateCompletedAsynchronously = 2;

            // Fields set at construction which never change while
            // operation is pending
            private object completedState;
            private AsyncCallback callback;

            // Fields set at construction which do change after
            // operation completes
            private ManualResetEvent doneEvent;

            /// <summary>
            /// State follows the constants above: 0 means pending, any other value means completed.
            /// </summary>
            private int completedAsynchronously = 0;

            // Fields that don't change once operation is completed
            private string result;

            // Constructor is private; use static Start method to invoke rather than public
            // constructor so that IAsyncResult is always returned for a non-null delegate,
            // even if the delegate throws an exception at invocation time.
            private AsyncHostSerialResult(AsyncCallback callback)
            {
                this.callback = callback;
            }

            /// <summary>
            /// Gets an object created by the application to describe this
            /// asynchronous request.
            /// </summary>
            public object AsyncState
            {
                get { return this.completedState; }

                private set { this.completedState = value; }
            }

            /// <summary>
            /// Gets a value that indicates whether the asynchronous operation completed synchronously.
            /// </summary>
            public bool CompletedSynchronously
            {
                // Only the value 1 counts as synchronous completion.
                get { return this.completedAsynchronously == 1; }
            }

            /// <summary>
            /// Gets a value that indicates whether the asynchronous operation has completed.
            /// </summary>
            public bool IsCompleted
            {
                get { return this.completedAsynchronously != 0; }
            }

            /// <summary>
            /// Gets a System.Threading.WaitHandle that is used to wait for an asynchronous operation to complete.
            /// </summary>
            public WaitHandle AsyncWaitHandle
            {
                get
                {
                    if (this.doneEvent == null)
                    {
                        var bDone = this.IsCompleted;
                        var mre = new ManualResetEvent(bDone);
                        // Two threads may both see no event and each build one. Only the first to
                        // publish wins; the loser closes its own event so no handle is left open.
                        if (Interlocked.CompareExchange(ref this.doneEvent, mre, null) != null)
                        {
                            mre.Close();
                        }
                        else
                        {
                            // The event was built unsignalled, but completion may have happened
                            // between reading IsCompleted and publishing it. Without this second
                            // check a waiter could block forever.
                            if (!bDone)
                            {
                                if (this.IsCompleted)
                                {
                                    this.doneEvent.Set();
                                }
                            }
                        }
                    }

                    return this.doneEvent;
                }
            }

            /// <summary>
            /// Run the specified function.
            /// </summary>
            /// <param name="func">THe function to run</param>
            /// <param name="asyncCallback">Call back when something happens</param>
            /// <returns>Async result</returns>
            /// <remarks>
            /// This handles the wrapping to make sure IAsyncReslt is always returned even when exception occurs
            /// </remarks>
            internal static IAsyncResult Start(Func<string> func, AsyncCallback asyncCallback)
            {
                var asyncResult = new AsyncHostSerialResult(asyncCallback);

                // The work always runs on a thread-pool thread, so the callback runs on that
                // thread and never on the caller's, for example the UI thread.
                ThreadPool.QueueUserWorkItem(
                    delegate(object state)
                    {
                        Complete(asyncResult, func);
                    });

                return asyncResult;
            }

            /// <summary>
            /// Get the result given the async result.
            /// </summary>
            /// <param name="asyncResult">Result from async operation.</param>
            /// <returns>Return value from function</returns>
            internal static string GetCompletedResult(IAsyncResult asyncResult)
            {
                AsyncHostSerialResult ar = asyncResult as AsyncHostSerialResult;
                // Only results made by Start are accepted; any other IAsyncResult, including null,
                // is rejected here before the cast value is used.
                if (!(asyncResult is AsyncHostSerialResult))
                {
                    throw new ArgumentException("Unknown IAsyncResult", "asyncResult");
                }

                return ar.Cleanup();
            }

            private static string Complete(AsyncHostSerialResult asyncResult, Func<string> func)
            {
                // First do the work
                string returnValue = null;
                Exception tempException = null;
                try
                {
                    // Any exception from the delegate is caught here, so the worker thread never
                    // fails and completion is always signalled. EndGetHostSerial then returns null
                    // instead of rethrowing.
                    returnValue = func();
                }
                catch (Exception exception)
                {
                    tempException = exception;
                }

                // Now tell AsyncResult we have data or an exception
                if (tempException != null)
                {
                    asyncResult.SetAsCompleted(null, tempException);
                }
                else
                {
                    asyncResult.SetAsCompleted(returnValue, null);
                }

                return returnValue;
            }

            // Stores the result, signals the wait handle and invokes the callback
            private void SetAsCompleted(string r, Exception s)
            {
                // The result is stored before the state changes, so a caller that sees IsCompleted
                // as true reads the value written here.
                this.result = r;

                // The exchange makes completion happen once only: a second call sees a non-zero
                // state and throws. It stores 1, so after completion both IsCompleted and
                // CompletedSynchronously report true.
                if (Interlocked.Exchange(ref this.completedAsynchronously, 1) != 0)
                {
                    throw new InvalidOperationException("You can set a result only once");
                }

                if (this.doneEvent != null)
                {
                    this.doneEvent.Set();
                }

                if (this.callback != null)
                {
                    this.callback(this);
                }
            }

            // Waits for the operation to finish and returns its result
            private string Cleanup()
            {
                // If the work has not finished, block on the wait handle and then release it. When
                // completion was already seen, the handle (if one was ever made) is left as it is
                // and the stored result is returned at once.
                if (!this.IsCompleted)
                {
                    this.AsyncWaitHandle.WaitOne();
                    this.AsyncWaitHandle.Close();
                    this.doneEvent = null;
                }

                return this.result;
            }
        }
    }
}
