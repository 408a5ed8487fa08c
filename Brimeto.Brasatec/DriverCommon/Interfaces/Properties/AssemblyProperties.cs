/*
 * Declares an assembly-level attribute that carries one version string, plus a static class of
 * constant product metadata strings. The attribute may appear at most once per assembly. Its
 * constructor rejects null, and its setter is private, so Version stays non-null and unchanged
 * after construction.
 */
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Properties
{
    using System;

    /// <summary>
    /// Marks an assembly with a version string.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    class AssemblyFullVersionAttribute : Attribute
    {
        string version;

        public AssemblyFullVersionAttribute(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }
            this.Version = version;
        }

        public string Version
        {
            get { return version; }
            private set { version = value; }
        }
    }

    /// <summary>
    /// The constants are internal, so only this assembly can reference them. Being const, their
    /// values are fixed at compile time.
    /// </summary>
    static class AssemblyProperties
    {
        internal const string Company = "Brimeto Inc.";

        /// <summary>
        /// Product
        /// </summary>
        internal const string Product = "Brimeto Precision SDK";

        /// <summary>
        /// Copyright
        /// </summary>
        internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";

        /// <summary>
        /// String version.
        /// </summary>
        internal const string Version = "2018.0.0.0";

        /// <summary>
        /// String InformationalVersion.
        /// </summary>
        internal const string InformationalVersion = "2018.0.110.16416";
    }
}
