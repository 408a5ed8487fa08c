using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame
{
    public abstract partial class FramePolygonalBase
    {
        /// <summary>
        /// Computes the smallest and largest horizontal and vertical angle of the vertices.
        /// </summary>
        /// <param name="vertices">collection of <see cref="HaVaAngles"/> of the polygon frame</param>
        /// <param name="minHa">smallest horizontal angle</param>
        /// <param name="minVa">smallest vertical angle</param>
        /// <param name="maxHa">largest horizontal angle</param>
        /// <param name="maxVa">largest vertical angle</param>
        private static void ComputeLimits(IEnumerable<HaVaAngles> vertices, out double minHa, out double minVa, out double maxHa, out double maxVa)
        {
            minHa = vertices.Min(v => v.HorizontalAngle);
            minVa = vertices.Min(v => v.VerticalAngle);
            maxHa = vertices.Max(v => v.HorizontalAngle);
            maxVa = vertices.Max(v => v.VerticalAngle);
        }
    }
}
