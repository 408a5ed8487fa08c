namespace AssemblyInfo
{
    /// <summary>
    ///   Provide a single location for the product and version information so it updates with the DLL build
    /// </summary>
    internal static class ProductInfo
    {
        /// <summary>
        /// Constants are compiled into every assembly that uses them, so a change takes effect only
        /// after those assemblies are rebuilt.
        /// </summary>
        internal const string Company = "Brimeto Inc.";
        internal const string Product = "Brimeto Precision SDK";
        internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";
        /// <summary>
        /// The assembly version is kept apart from the file version, so rebuilds can change the
        /// file version while the assembly identity used for binding stays the same.
        /// </summary>
        internal const string AssemblyVersion = "2018.0.0.0";
        internal const string FileVersion = "2018.0.110.16416";
    }
}
