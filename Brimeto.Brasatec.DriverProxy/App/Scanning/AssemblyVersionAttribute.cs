/*
 * Defines an attribute for assemblies only that holds one version string; the constructor rejects
 * null with ArgumentNullException, and only the constructor can set Version.
 */
using System;

namespace App.Scanning
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class AssemblyVersionAttribute : Attribute
    {
        public AssemblyVersionAttribute(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }
            Version = version;
        }

        public string Version
        {
            get;
            private set;
        }
    }
}
