using App.Scanning;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common;
using Brimeto.Brasatec.DriverProxy.Scanner.Bridge;

[assembly: DriverMainclass(typeof (Driver))]
[assembly: System.CLSCompliant(true)]
[assembly: System.Reflection.AssemblyCompany(AssemblyMetadata.CompanyName)]
[assembly: System.Reflection.AssemblyProduct(AssemblyMetadata.ProductName)]
[assembly: System.Reflection.AssemblyCopyright(AssemblyMetadata.Copyright)]
[assembly: System.Reflection.AssemblyVersion(AssemblyMetadata.AssemblyVersion)]
[assembly: System.Reflection.AssemblyFileVersion(AssemblyMetadata.FileVersion)]
