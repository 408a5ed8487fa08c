/*
 * An attribute, allowed once per assembly, that holds a file version string set only through its
 * constructor.
 */
namespace System.Reflection
{
    using System.Diagnostics.CodeAnalysis;

    [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "Version property is only set in constructor.")]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class AssemblyFileVersionAttribute : Attribute
    {
        private string version;

        public AssemblyFileVersionAttribute(string version)
        {
            // Rejecting null here means Version, whose setter is private, is never null
            // afterwards.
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
