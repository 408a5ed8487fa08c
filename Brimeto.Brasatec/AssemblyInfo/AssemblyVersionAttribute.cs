namespace AssemblyInfo
{
    using System;

    /// <summary>
    /// An attribute for Gnss interfaces
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    class AssemblyVersionAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyVersionAttribute"/> class.
        /// </summary>
        /// <param name="version">The version.</param>
        public AssemblyVersionAttribute(string version)
        {
            // Only null is rejected; any string, including an empty one, is stored without a
            // format check.
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }
            Version = version;
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public string Version
        {
            get;
            private set;
        }
    }
}
