using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using App;

// Various information about the Driver
[assembly: AssemblyCompany(ProductStrings.CompanyName)]
[assembly: AssemblyProduct(ProductStrings.ProductName)]
[assembly: AssemblyCopyright(ProductStrings.Copyright)]
[assembly: AssemblyVersion(ProductStrings.AssemblyVersion)]
[assembly: AssemblyFileVersion(ProductStrings.FileVersion)]
[assembly: AssemblyInformationalVersion(ProductStrings.AssemblyVersion)]

namespace App
{
    /// <summary>
    /// Denotes a version string for SDK files
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    class VersionAttribute : Attribute
    {
        private string version;

        /// <summary>
        /// Creates a new instance of the class
        /// </summary>
        /// <param name="version">a string representing the version number of the SDK</param>
        public VersionAttribute(string version)
        {
            // A null version is refused at construction, so Version is never null once the
            // attribute exists.
            if(version == null)
            {
                throw new ArgumentNullException("version");
            }

            Version = version;
        }

        /// <summary>
        /// the version number of the SDK
        /// </summary>
        public string Version
        {
            get
            {
                return version;
            }
            // The private setter keeps the value fixed after construction. The attribute's value
            // can then only come from its constructor argument.
            private set
            {
                version = value;
            }
        }
    }

    /// <summary>
    /// A class that generates assembly metadata 
    /// </summary>
    static class ProductStrings
    {
        // The publish info for this assembly...
        internal const string CompanyName = "Brimeto Inc.";
        /// <summary>
        /// These are const fields because attribute arguments must be compile-time constants.
        /// Changing one alters the metadata of every assembly built with this file.
        /// </summary>
        internal const string ProductName = "Brimeto Precision SDK";
        internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";

        // Version of this BRASATEC Release
        internal const string AssemblyVersion = "2018.0.0.0";
        /// <summary>
        /// The file version may differ from AssemblyVersion because only AssemblyVersion takes part
        /// in strong-name binding. AssemblyInformationalVersion reuses AssemblyVersion above, so
        /// the product version shown matches the binding version, not this value.
        /// </summary>
        internal const string FileVersion = "2018.0.110.16416";
    }
}
