// Stand-in for RWCXWrapper.RWCXCloudWriter of the outside point-cloud file writer. It writes its own
// plain format: one line per point, "x y z red green blue", coordinates in millimetres.
using System.Globalization;
using System.IO;

namespace RWCXWrapper
{
    /// <summary>
    /// Writes the points it is given to one file, created (or emptied) when the writer is made and
    /// closed when it is disposed.
    /// </summary>
    public class RWCXCloudWriter : Wrapper
    {
        private StreamWriter writer;

        public RWCXCloudWriter(string fileName)
        {
            writer = new StreamWriter(fileName, false);
        }

        public void AddPointToCloud(PointList points)
        {
            foreach (PointList.Point p in points.Points)
            {
                writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4} {5}", p.X, p.Y, p.Z, p.Red, p.Green, p.Blue));
            }

            writer.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && writer != null)
            {
                writer.Dispose();
                writer = null;
            }
        }
    }
}
