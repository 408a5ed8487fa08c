using App.Scanning;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common;
using Brimeto.Brasatec.DriverProxy.Scanner.Bridge;

[assembly: DriverMainclass(typeof (Driver))]
[assembly: System.CLSCompliant(true)]
[assembly: System.Reflection.AssemblyCompany(App.Scanning.AssemblyMetadata.CompanyName)]
[assembly: System.Reflection.AssemblyProduct(App.Scanning.AssemblyMetadata.ProductName)]
[assembly: System.Reflection.AssemblyCopyright(App.Scanning.AssemblyMetadata.Copyright)]
[assembly: System.Reflection.AssemblyVersion(App.Scanning.AssemblyMetadata.AssemblyVersion)]
[assembly: System.Reflection.AssemblyFileVersion(App.Scanning.AssemblyMetadata.FileVersion)]
