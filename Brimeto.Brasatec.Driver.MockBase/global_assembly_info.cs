using System;
using System.Reflection;

// ReSharper disable once CheckNamespace

namespace Brimeto.Brasatec.Driver.MockBase
{
    /// <summary>
    /// Declares an unique version for the assemblies.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class SdkVersionAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SdkVersionAttribute"/> class.
        /// </summary>
        /// <param name="version">The version.</param>
        public SdkVersionAttribute(string version)
        {
            // A null version is rejected, so SdkVersion is never null; an empty string is still
            // accepted.
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            // Set once here; the private setter keeps the value fixed after construction.
            this.SdkVersion = version;
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        public string SdkVersion { get; private set; }
    }

    /// <summary>
    /// The app version information.
    /// </summary>
    internal static class BuildInfo
    {
        /// <summary>
        /// The company.
        /// </summary>
        internal const string CompanyName = "Brimeto Inc.";

        /// <summary>
        /// The product.
        /// </summary>
        internal const string ProductName = "Brimeto Precision SDK";

        /// <summary>
        /// The copyright.
        /// </summary>
        internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";

        /// <summary>
        /// The file version.
        /// </summary>
        internal const string FileVersion = "2018.0.0.0";

        /// <summary>
        /// The informational version.
        /// </summary>
        internal const string InformationalVersion = "2018.0.110.16416";
    }
}
