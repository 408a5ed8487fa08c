namespace ImagingProperties
{
    /// <summary>
    /// Constant strings to use for vision-related items such as version, company...
    /// </summary>
    internal static class BuildInfo
    {
        /// <summary>
        /// The name of the company
        /// </summary>
        internal const string Company = @"Brimeto Inc.";

        /// <summary>
        /// The description (or product) name when needed.
        /// </summary>
        internal const string Product = @"Brimeto Precision SDK";

        /// <summary>
        /// The copyright.
        /// </summary>
        internal const string Copyright = @"Copyright (c) 2016, Brimeto Inc.";

        /// <summary>
        /// The assembly version.
        /// </summary>
        internal const string AssemblyVersion = @"2018.0.0.0";

        /// <summary>
        /// The file version.
        /// </summary>
        internal const string FileVersion = "2018.0.110.16416";
    }
}
