/*
 * Holds build metadata as const strings, visible only inside this assembly.
 */
namespace Licensing
{
    /// <summary>
    /// Contains details about us
    /// </summary>
    static class BuildInfo
    {
        internal const string Company = "Brimeto Inc.";
        internal const string Product = "Brimeto Precision SDK";
        internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";
        /// <summary>
        /// VersionNumber and FileVersion are separate strings, so changing one does not change the
        /// other.
        /// </summary>
        internal const string VersionNumber = "2018.0.0.0";
        internal const string FileVersion = "2018.0.153.16647";
    }
}
