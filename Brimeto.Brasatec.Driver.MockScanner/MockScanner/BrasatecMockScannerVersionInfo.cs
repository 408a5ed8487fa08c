/*
 * Declares an assembly-level attribute that holds a build version string, plus a static class of
 * constant metadata strings; because they are const, the strings can serve as attribute arguments.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.Windows;
using System;
using System.Reflection;
using Brimeto.Brasatec.Interfaces.Version;
using Brimeto.Brasatec.DriverCommon.Core.Windows;

namespace MockScanner
{
    /// <summary>
    /// AllowMultiple = false limits an assembly to a single instance of this attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    class BuildVersionAttribute : Attribute
    {
        public BuildVersionAttribute(string version)
            : base()
        {
            // Null is rejected here, so Version is never null after construction, though an empty
            // string is still accepted.
            if (version == null) throw new System.ArgumentNullException("version");
            this.Version = version;
        }

        public string Version
        {
            get;
            private set;
        }
    }

    static class BuildMetadata
    {
        internal const string Company = "Brimeto Inc.";
        internal const string Product = @"Brimeto Precision SDK";
        internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";
        internal const string AssemblyVersion = @"2018.0.0.0";
        internal const string InformationalVersion = @"2018.0.110.16416";
    }
}
