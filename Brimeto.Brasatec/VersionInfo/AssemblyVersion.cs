using System;

namespace VersionInfo
{
    /// <summary>
    /// AllowMultiple=false lets this attribute appear at most once on an assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false)]
    internal class AVAssemblyInformationalVersionAttribute : Attribute
    {
        private string _version;
        public AVAssemblyInformationalVersionAttribute(
            string version)
        {
            // Rejecting null here means Version is never null, because its private setter is
            // called only from this constructor.
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            this.Version = version;
        }

        public string Version
        {
            get
            {
                return this._version;
            }

            private set
            {
                this._version = value;
            }
        }
    }

    internal static class AVAssemblyVersion
    {
        internal const string Company               = "Brimeto Inc.";
        internal const string Product               = "Brimeto Precision SDK";
        internal const string Copyright             = "Copyright (c) 2016, Brimeto Inc.";
        internal const string AssemblyVersion       = "2018.0.0.0";

        /// <summary>
        /// The build number/revision of our assembly.
        /// </summary>
        internal const string BuildRevisionNumber = "2018.0.110.16416";
    }
}
