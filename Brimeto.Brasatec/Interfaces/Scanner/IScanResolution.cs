using System;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// The resolution of a scan.
    /// </summary>
    public interface IScanResolution : IEquatable<IScanResolution>
    {
        /// <summary>
        /// Gets the type of the resolution.
        /// </summary>
        ResolutionType ResolutionType { get; }
    }
}
