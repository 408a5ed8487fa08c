namespace SSeriesDriverMetadata
{
    internal static class AssemblyConstants
    {
        internal const string Company = "Brimeto Inc.";
        internal const string Product = "Brimeto Precision SDK";
        internal const string CopyrightNotice = "Copyright (c) 2016, Brimeto Inc.";
        /// <summary>
        /// Must match DriverInformation.Version; ProductVersion below may differ from it.
        /// </summary>
        internal const string FileVersion = "2018.0.0.0";
        internal const string ProductVersion = "2018.0.110.16416";
    }
}
