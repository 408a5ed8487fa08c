using System.Reflection;

[assembly: AssemblyCompany("Brimeto Inc.")]
[assembly: AssemblyVersion(CommonAssemblyInfo.Version)]
[assembly: AssemblyFileVersion(CommonAssemblyInfo.FileVersion)]
[assembly: AssemblyProduct(CommonAssemblyInfo.Product)]
[assembly: AssemblyCopyright(CommonAssemblyInfo.Copyright)]

internal static class CommonAssemblyInfo
{
    internal const string Company = "Brimeto Inc.";
    internal const string Product = "Brimeto Precision SDK";
    internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";
    internal const string Version = "2018.0.0.0";
    internal const string FileVersion = "2018.0.110.16416";
}
