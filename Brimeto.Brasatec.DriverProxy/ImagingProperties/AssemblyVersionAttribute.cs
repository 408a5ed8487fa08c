/*
 * Assembly-level attribute that carries a version string, rejects null in its constructor and
 * exposes the value read-only afterwards.
 */
using System;

namespace ImagingProperties
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class AssemblyVersionAttribute : Attribute
    {
        private string version;

        public string Version
        {
            get
            {
                return version;
            }
            // The private setter keeps the version fixed once the constructor has set it.
            private set
            {
                version = value;
            }
        }

        public AssemblyVersionAttribute(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }
            Version = version;
        }
    }
}
