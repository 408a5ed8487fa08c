using Brimeto.Brasatec.Interfaces.Utilities.Time;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An estimate of a scan: the time left and the numbers of points scanned, remaining and
    /// predicted.
    /// </summary>
    public interface IScanEstimate
    {
        /// <summary>
        /// Estimate of time remaining to complete scan
        /// </summary>
        ITimeEstimate TimeEstimate { get; }

        /// <summary>
        /// Estimate of the number of 3D points remaining to be scanned
        /// </summary>
        /// <remarks>
        /// Not all scanners report this count. In this case the value is set to zero.
        /// </remarks>
        int PointsNumberRemaining { get; }

        /// <summary>
        /// Estimate of the number of 3D points scanned so far
        /// </summary>
        /// <remarks>
        /// Not all scanners report this count. In this case the value is set to zero.
        /// </remarks>
        int PointsNumberScanned { get; }

        /// <summary>
        /// Gets the points number predicted.
        /// </summary>
        int PointsNumberPredicted { get; }
    }
}
