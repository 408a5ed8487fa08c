using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverManagement;

namespace DriverHost
{
    /// <summary>
    /// Does the host's part for a driver plug-in, as GUIDER 3D does it: creates the driver manager
    /// with the application's details, registers the driver assembly, creates its first driver and
    /// a sensor, and connects. Prints what each step gives, or the error it ends on.
    /// </summary>
    /// <example>DriverHost path/to/Driver.dll [host]</example>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: DriverHost <driver assembly path> [host, default 127.0.0.1]");
                return 2;
            }

            var host = args.Length > 1 ? args[1] : "127.0.0.1";
            IDriver driver = null;
            ISensor sensor = null;
            try
            {
                var driverManager = new DriverManager(new ApplicationDetails());
                Console.WriteLine("Host serial: " + driverManager.GetHostSerial());

                foreach (var registered in driverManager.RegisterDriverAssembly(Assembly.LoadFrom(args[0])))
                {
                    Console.WriteLine("Registered: {0} {1} (license name {2})", registered.DisplayName, registered.Version, registered.LicenseName);
                }

                var driverInformation = driverManager.ListAvailableDrivers().First();
                driver = driverManager.CreateDriver(driverInformation);
                Console.WriteLine("Driver: " + driver.GetType().FullName);

                sensor = driver.CreateSensor();
                Console.WriteLine("Sensor: " + sensor.GetType().FullName);

                var ip = sensor.CreateConnectionParameter(ConnectionParameterType.Ip) as IConnectionParameterIPSettings;
                ip.Host = host;
                ip.Port = 5555;
                var list = new List<IConnectionParameter> { ip };
                sensor.EndConnect(sensor.BeginConnect(new ConnectionSettings(ConnectionType.NetworkUDP, list), null));
                Console.WriteLine("Connection: {0} to {1}:{2}", sensor.ConnectionState, ip.Host, ip.Port);
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed: {0}: {1}", ex.GetType().FullName, ex.Message);
                if (ex.InnerException != null)
                {
                    Console.WriteLine("  because {0}: {1}", ex.InnerException.GetType().FullName, ex.InnerException.Message);
                }

                return 1;
            }
            finally
            {
                // A mock sensor's simulator runs a foreground thread until it is disposed.
                sensor?.Dispose();
                driver?.Dispose();
            }
        }

        /// <summary>
        /// Identifies this application to the driver manager, which needs it to license and create
        /// drivers.
        /// </summary>
        private class ApplicationDetails : IIsvDetails
        {
            public string IsvName => "DriverHost";
            public string ApplicationId => "5c1c7a4e-0f3b-4f55-9a57-3d2f0e6b8c21";
        }
    }
}
