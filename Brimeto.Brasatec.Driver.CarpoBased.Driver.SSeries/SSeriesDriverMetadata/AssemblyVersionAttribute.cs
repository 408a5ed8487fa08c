/*
 * Assembly-level attribute holding one version string. Null is rejected when it is built, and
 * because the setter is private the value cannot change after construction.
 */
namespace SSeriesDriverMetadata
{
    using System;

    /// <summary>
    /// AllowMultiple is false, so an assembly can carry this attribute only once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class AssemblyVersionAttribute : Attribute
    {
        private string version;

        public AssemblyVersionAttribute(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }
            this.Version = version;
        }

        public string Version
        {
            get { return this.version; }
            private set { this.version = value; }
        }
    }
}
