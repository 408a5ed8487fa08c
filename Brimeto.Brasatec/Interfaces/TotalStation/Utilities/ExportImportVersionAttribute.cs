using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Utilities
{
    /// <summary>
    /// Export import version attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    class ExportImportVersionAttribute : Attribute
    {
        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public string Version { get; private set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="ExportImportVersionAttribute"/> class.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <exception cref="System.ArgumentNullException">Version.</exception>
        public ExportImportVersionAttribute(string version)
        {
            // A null version is rejected here, so Version is never null. An empty string is still
            // accepted.
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            // The setter is private, so the version is fixed once the constructor has run.
            Version = version;
        }

    }
}
