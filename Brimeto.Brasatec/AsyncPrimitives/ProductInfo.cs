namespace AsyncPrimitives
{
    /// <summary>
    ///     Provides constants that are shared by applications and drivers.
    /// </summary>
    internal static class ProductInfo
    {
        /// <summary>
        ///     Name of the company that creates the product.
        /// </summary>
        internal const string CompanyName = "Brimeto Inc.";

        /// <summary>
        ///     Name of the product that is the higher-level grouping that an assembly is associated with.
        /// </summary>
        internal const string ProductName = "Brimeto Precision SDK";

        /// <summary>
        ///     Copyright notice of the product.
        /// </summary>
        internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";

        /// <summary>
        ///     Assembly version number of the product.
        /// </summary>
        internal const string AssemblyVersion = "2018.0.0.0";

        /// <summary>
        ///     File version number of the product, including the build number.
        /// </summary>
        internal const string FileVersion = "2018.0.110.16416";
    }
}
