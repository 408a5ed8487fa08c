// Stand-in for RWCXWrapper.PointList of the outside point-cloud file writer: a block of coloured
// points handed to the writer.
using System.Collections.Generic;

namespace RWCXWrapper
{
    /// <summary>
    /// Points in the order they were added: coordinates in millimetres, colour as red, green, blue.
    /// </summary>
    public class PointList
    {
        internal readonly List<Point> Points = new List<Point>();

        public void Add(float x, float y, float z, byte red, byte green, byte blue)
        {
            Points.Add(new Point { X = x, Y = y, Z = z, Red = red, Green = green, Blue = blue });
        }

        internal struct Point
        {
            public float X, Y, Z;
            public byte Red, Green, Blue;
        }
    }
}
