namespace AsyncPrimitives
{
    using System;

    /// <summary>
    ///     Provides version metadata specific for an assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class SdkVersionAttribute : Attribute
    {
        /// <summary>
        /// Assigned once in the constructor through the private setter.
        /// </summary>
        private string version;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SdkVersionAttribute"/> class.
        ///     SdkVersionAttribute can only occur once per assembly.
        /// </summary>
        /// <param name="version">Version number of the assembly.</param>
        public SdkVersionAttribute(string version)
        {
            // An empty string is accepted; only null is rejected.
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            this.Version = version;
        }

        /// <summary>
        ///     Gets or sets Version number of the assembly.
        /// </summary>
        public string Version
        {
            get
            {
                return this.version;
            }

            private set
            {
                this.version = value;
            }
        }
    }
}
