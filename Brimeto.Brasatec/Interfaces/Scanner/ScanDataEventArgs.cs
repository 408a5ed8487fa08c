using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Utilities.Point;
using Brimeto.Brasatec.Interfaces.Scanner.Points;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// The event data of a block of scanned points.
    /// </summary>
    public class ScanDataEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScanDataEventArgs"/> class.
        /// </summary>
        /// <param name="pointSet">The scanned points.</param>
        /// <param name="pointFormatType">The format of the points.</param>
        public ScanDataEventArgs(IEnumerable<I3DPoint> pointSet, PointFormatType pointFormatType)
        {
            this.PointSet = pointSet;
            this.PointFormatType = pointFormatType;
        }

        /// <summary>
        /// Gets the scanned points.
        /// </summary>
        public IEnumerable<I3DPoint> PointSet { get; private set; }

        /// <summary>
        /// Gets the format of the points.
        /// </summary>
        public PointFormatType PointFormatType { get; private set; }
    }
}
