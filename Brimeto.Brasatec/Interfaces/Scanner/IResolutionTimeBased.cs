using System;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A resolution given by the time the scan may take.
    /// </summary>
    public interface IResolutionTimeBased : IScanResolution
    {
        /// <summary>
        /// Scanner measurement maximum time limit
        /// </summary>
        TimeSpan TimeLimit { get; set; }

        /// <summary>
        /// Scanner measurement time limit minimum boundary
        /// </summary>
        System.TimeSpan TimeLimitMin { get; }

        /// <summary>
        /// Scanner measurement time limit maximum boundary
        /// </summary>
        System.TimeSpan TimeLimitMax { get; }
    }
}
