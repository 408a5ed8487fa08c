using System;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Utilities.Time;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Metrics on the amount of time remaining on a scan and
    /// and indication of the number of points scanned and remaining to be scanned 
    /// and predicted the scan finish time.
    /// </summary>
    /// <remarks>
    /// This information can be used to estimate the time to completion of a scan.
    /// This class also allows to evaluate throughput.
    /// </remarks>
    public class ScanEstimate : IScanEstimate
    {
        /// <summary>
        /// Estimate of time remaining to complete scan
        /// </summary>
        private ITimeEstimate _timeEstimate;
        /// <summary>
        /// Estimate of the number of 3D points remaining to be scanned
        /// </summary>
        private int _pointsNumberRemaining;
        /// <summary>
        /// Estimate of the number of 3D points scanned so far
        /// </summary>
        private int _pointsNumberScanned;
        /// <summary>
        /// Predicted number of points 
        /// </summary>
        private int _pointsNumberPredicted;
        /// <summary>
        /// Constructor
        /// </summary>
        public ScanEstimate()
        {
            // A fresh TimeEstimate keeps TimeEstimate non-null for the default case, and all point
            // counts start at zero.
            TimeEstimate = new TimeEstimate();
            PointsNumberScanned = 0;
            PointsNumberRemaining = 0;
            PointsNumberPredicted = 0;
        }
        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="timeEstimate">estimated time</param>
        /// <param name="scanned">already scanned</param>
        /// <param name="remaining">estimated remaining points</param>
        /// <param name="predicted">predicted points</param>
        public ScanEstimate(TimeEstimate timeEstimate, int scanned, int remaining, int predicted)
        {
            // The passed estimate is stored as given; a null argument leaves TimeEstimate null.
            TimeEstimate = timeEstimate;
            PointsNumberScanned = scanned;
            PointsNumberRemaining = remaining;
            PointsNumberPredicted = predicted;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="predictedTime">predicted time</param>
        /// <param name="predictedPoints">predicted point count</param>
        public ScanEstimate(TimeSpan predictedTime, int predictedPoints)
        {
            // Only the predicted time and point count are known at this stage, so scanned and
            // remaining both stay zero.
            TimeEstimate = new TimeEstimate(predictedTime);
            PointsNumberScanned = 0;
            PointsNumberRemaining = 0;
            PointsNumberPredicted = predictedPoints;
        }
        #region IScanEstimate Members
        /// <summary>
        /// Estimate of time remaining to complete scan
        /// </summary>
        public ITimeEstimate TimeEstimate
        {
            get { return _timeEstimate; }
            // All setters are private, so values are fixed once a constructor runs and an estimate
            // is never updated in place.
            private set { _timeEstimate = value; }
        }
        /// <summary>
        /// Estimate of the number of 3D points remaining to be scanned
        /// </summary>
        /// <remarks>
        /// Not all scanners report this count. In this case the value is set to zero.
        /// </remarks>
        public int PointsNumberRemaining
        {
            get { return _pointsNumberRemaining; }
            // Zero means either that no points remain or that the scanner does not report this
            // count; the two cannot be told apart.
            private set { _pointsNumberRemaining = value; }
        }
        /// <summary>
        /// Estimate of the number of 3D points scanned so far
        /// </summary>
        /// <remarks>
        /// Not all scanners report this count. In this case the value is set to zero.
        /// </remarks>
        public int PointsNumberScanned
        {
            get { return _pointsNumberScanned; }
            // Zero may mean the scanner does not report this count, so it cannot be used alone to
            // judge progress.
            private set { _pointsNumberScanned = value; }
        }

        /// <summary>
        /// Estimate of the number of predicted 3D points
        /// </summary>
        /// <remarks>
        /// 3D points is calculated from measurement resolution and measurement field of view.
        /// </remarks>
        public int PointsNumberPredicted
        {
            get { return _pointsNumberPredicted; }
            // Set only by the constructors; the value taken is the one passed in, with no check
            // that it equals scanned plus remaining.
            private set { _pointsNumberPredicted = value; }
        }
        #endregion IScanEstimate members
    }
}
