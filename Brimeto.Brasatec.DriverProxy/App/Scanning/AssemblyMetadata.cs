namespace App.Scanning
{
    /// <summary>
    /// Constants feed the assembly attributes, which need compile-time values; change the version
    /// strings here.
    /// </summary>
    internal static class AssemblyMetadata
    {
        internal const string CompanyName = "Brimeto Inc.";
        internal const string ProductName = "Brimeto Precision SDK";
        internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";
        internal const string AssemblyVersion = "2018.0.0.0";
        internal const string FileVersion = "2018.0.110.16416";
    }
}
