namespace Brimeto.Brasatec.DriverCommon.Core.Windows
{
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary>
    ///     Provides a base class for driver implementations.
    /// </summary>
    public abstract class DriverBase : Brimeto.Brasatec.DriverCommon.DriverBase
    {
        /// <summary>
        /// An 8-byte pointer means a 64-bit process, which selects the x64 native folder.
        /// </summary>
        private static readonly bool Is64Bit = IntPtr.Size == 8;

        /// <summary>
        ///     Initializes a new instance of the <see cref="DriverBase"/> class.
        /// </summary>
        /// <param name="license">The license object for the driver.</param>
        protected DriverBase(IApplicationLicense license)
            : base(license)
        {
            // Native libraries are looked up beside the assembly of the concrete driver type.
            var dir = Path.GetDirectoryName(Assembly.GetAssembly(this.GetType()).Location);
            var path = Environment.GetEnvironmentVariable("Path");
            if (dir != null)
            {
                var outDir = Path.Combine(dir, Is64Bit ? "x64" : "x86");
                // Appends the folder only once per process; the check is a plain substring match.
                if (path == null || !path.Contains(outDir))
                {
                    // Only the process Path is changed, so native libraries are found by later
                    // loads in this process.
                    Environment.SetEnvironmentVariable("Path", string.Format("{0};{1}", path, outDir), EnvironmentVariableTarget.Process);
                }
            }
        }
    }
}
