using System;
using System.IO;
using App.Sensing;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Windows.Bridge
{
  /// <summary>Interface for the wrapper of the driver library itself</summary>
  public abstract class ProxyDriver : Brimeto.Brasatec.DriverProxy.Common.Bridge.ProxyDriver
  {
    private readonly ApplicationLicenseProxy _license;
    
    /// <summary>
    /// Shared by every driver in the process, so all drivers load through one driver manager and
    /// share one log folder setting.
    /// </summary>
    private static IDriverManagerProxy _driverManagerProxy;

    protected ProxyDriver(IApplicationLicense license, string libraryName) : base(license)
    {
      _license = new ApplicationLicenseProxy(license);
      // The wrapped licence is kept in a field so the driver library checks it through the same
      // adapter object for as long as this driver lives.
      _driverProxy = DriverManagerInstance.loadDriver(libraryName, _license);
    }

    public static IDriverManagerProxy DriverManagerInstance
    {
      get
      {
        // Lazy creation has no lock, so two threads on first use may each create a manager and run
        // the log folder setup.
        if (_driverManagerProxy != null) return _driverManagerProxy;

        // create new instance of the DriverManager proxy
        _driverManagerProxy = TorvaDorDriverManagement.getDriverManagerInstance();
        
        // Try to set the log file directory path for the drivers.
        // Catch any exception and neglect it, logging file will not be created if
        // the log file directory hasn't been set.
        try
        {
          // Only the first line of this temp file is read and taken as the log directory; if the
          // file is absent, no log path is set.
          string filePathPath = Path.Combine(Path.GetTempPath(), "BRASATECLogFilePath.txt");
          if (File.Exists(filePathPath))
          {
            using (StreamReader sr = new StreamReader(File.Open(filePathPath, FileMode.Open)))
            {
              // read string from first line of text file
              string logDirPath = sr.ReadLine();
              if ((!Directory.Exists(logDirPath)))
              {
                Directory.CreateDirectory(logDirPath);
              }
              // Runs only after the directory exists or was created; any failure here is
              // swallowed, and the manager is returned without a log path.
              _driverManagerProxy.setDriverLogFilePath(logDirPath);
            }
          }
        }
        catch (Exception)
        {
          // neglect all exceptions
        }

        // return new instance
        return _driverManagerProxy;
      }
    }
  }
}
