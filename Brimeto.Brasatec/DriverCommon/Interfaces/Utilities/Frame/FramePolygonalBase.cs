using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Base class for polygonal frames
    /// </summary> 
    /// <since>8.30.0.11</since>
    public abstract partial class FramePolygonalBase : FrameBase, IFramePolygonal
    {
        /// <summary>
        /// The vertices of this frame
        /// </summary>
        private HaVaAngles[] m_PolygonVertices;

        /// <summary>
        /// Instantiate a new polygonal frame
        /// </summary>
        /// <param name="verticalLimitMin">the vertical minimum limit of the frame in radians</param>
        /// <param name="verticalLimitMax">the vertical maximum limit of the frame in radians</param>
        /// <since>8.30.0.11</since>
        protected FramePolygonalBase(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
            // Three empty vertices fill the frame until VertexList is set. Calling BoundingFrame
            // before that reaches EnsureVertexIsValid and throws ArgumentException.
            m_PolygonVertices = new [] { new HaVaAngles(), new HaVaAngles(), new HaVaAngles() };
        }

        /// <summary>
        /// See <see cref="IFramePolygonal.VertexList"/>.
        /// </summary>
        public ICollection<HaVaAngles> VertexList
        {
            // The getter returns a copy, so changing the returned collection leaves the frame
            // unchanged.
            get => (ICollection<HaVaAngles>)m_PolygonVertices.Clone();
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                if (value.Count < 3) throw new ArgumentException("A polygon frame should consist of at least 3 vertices");
                HaVaAngles? previousVertexHaVa = null;
                foreach (var angle in value)
                {
                    // On the first pass the vertex is paired with itself, so only the edges
                    // between consecutive vertices are checked. The closing edge from the last
                    // vertex back to the first is not tested.
                    EnsureVertexIsValid(angle);
                    EnsureSuccessiveVerticesAreValid(angle, previousVertexHaVa ?? angle);
                    previousVertexHaVa = angle;
                }
                ComputeLimits(value, out var minHa, out _, out var maxHa, out _);
                // This checks the overall extent, which can exceed 2Pi even when every single edge
                // passes. Example: 0, 1.5Pi, 3Pi.
                if (maxHa - minHa > 2 * Math.PI)
                    throw new ArgumentOutOfRangeException("value", "Horizontal span is bigger than 2Pi.");
                // Every check runs before the copy, so a rejected list leaves the previous
                // vertices in place.
                m_PolygonVertices = new HaVaAngles[value.Count];
                value.CopyTo(m_PolygonVertices, 0);
            }
        }

        /// <summary>
        /// Get the Bounding <see cref="FrameRectangular"/> that completely contains the points in the current frame
        /// </summary>
        /// <exception cref="System.ArgumentException">if this frame is not valid</exception>
        public IFrameRectangular BoundingFrame
        {
            get 
            {
                if (m_PolygonVertices.Length == 0) return null;
                var angleList = m_PolygonVertices;
                double minHa;
                double maxHa;
                double minVa;
                double maxVa;
                ComputeLimits(angleList, out minHa, out minVa, out maxHa, out maxVa);
                // When the summed horizontal travel reaches a full turn of 2Pi, the polygon is
                // treated as wrapping the full circle. Its top is then extended to the frame's
                // lower limit, VerticalLimitMax.
                if (IsSpan2PiOrMore(angleList))
                {
                    minHa = 0.0;
                    maxHa = 2 * Math.PI;
                    maxVa = VerticalLimitMax;
                }
                // This shift handles polygons drawn entirely beyond 2Pi. Example: 7 to 8 becomes
                // about 0.72 to 1.72.
                if (minHa > 2 * Math.PI)
                {
                    minHa -= 2 * Math.PI;
                    maxHa -= 2 * Math.PI;
                }

                // A span over Pi but short of a full turn is represented instead by the narrower
                // rectangle through 0 that leaves out the gap; a full turn has no gap and stays
                // plain. Example: minHa 0.5, maxHa 5.5 becomes corners 5.5 and 0.5+2Pi.
                var isComplementary = maxHa - minHa > Math.PI && maxHa - minHa < 2 * Math.PI; // More than 3.14159265358979 radians
                if (isComplementary)
                {
                    if (maxHa - 2 * Math.PI < 0) // less than 0 radians
                    {
                        var previousMaxHa = maxHa;
                        maxHa = minHa + 2 * Math.PI;
                        minHa = previousMaxHa;
                    }
                    else
                    {
                        var previousMinHa = minHa;
                        minHa = maxHa - 2 * Math.PI;
                        maxHa = previousMinHa;
                    }
                }
                // A complementary rectangle measures its span from LowerRight round to UpperLeft,
                // which matches the swapped corners above.
                FrameRectangular rect = isComplementary ?
                    new FrameRectangularComplementary(this) :
                    new FrameRectangular(this);
                rect.SetOppositeCorners(new HaVaAngles(minHa, minVa), new HaVaAngles(maxHa, maxVa));
                return rect; 
            }
        }

        /// <summary>
        /// See <see cref="IFrameBounds.HorizontalSpan"/>.
        /// </summary>
        public double HorizontalSpan => BoundingFrame.HorizontalSpan;

        /// <summary>
        /// See <see cref="IFrameBounds.VerticalSpan"/>.
        /// </summary>
        public double VerticalSpan => BoundingFrame.VerticalSpan;

        /// <summary>
        /// See <see cref="IFrame.FrameType"/>.
        /// </summary>
        public abstract FrameType FrameType { get; }

        /// <since>8.41.0.24</since>
        public override bool Equals(IFrame other)
        {
            var equals = base.Equals(other);
            if (!equals) return false;
            var thisFrameType = FrameType;
            var otherFrameType = other.FrameType;
            if (thisFrameType != otherFrameType)
                return false;
            FramePolygonalBase otherAsPolygonal = other as FramePolygonalBase;
            if (otherAsPolygonal == null)
                return false;
            // The lengths are compared first, so the break on an exhausted other list cannot
            // happen. Vertex order matters, so the same shape starting at a different vertex is
            // unequal.
            if (otherAsPolygonal.VertexList.Count != m_PolygonVertices.Length)
                return false;
            var vertexEnumerator = m_PolygonVertices.GetEnumerator();
            var otherVertexEnumerator = otherAsPolygonal.VertexList.GetEnumerator();
            while (vertexEnumerator.MoveNext())
            {
                if (!otherVertexEnumerator.MoveNext())
                    break;
                if (!(vertexEnumerator.Current.Equals(otherVertexEnumerator.Current)))
                    return false;
            }
            return true;

        }

        /// <summary>
        /// Verifies that the collection of <see cref="HaVaAngles"/> (presumably a polygon) has a horizontal span of less or more than 2Pi
        /// </summary>
        /// <param name="haVaList">collection of <see cref="HaVaAngles"/> of the polygon frame</param>
        /// <returns>whether the accumulated span of horizontal angle is 2Pi or more</returns>
        private static bool IsSpan2PiOrMore(IEnumerable<HaVaAngles> haVaList)
        {
            double span = 0;
            double haPrev = 0;
            bool afterFirstElement = false;
            foreach (var haVa in haVaList)
            {
                if (afterFirstElement == false)
                { 
                    haPrev = haVa.HorizontalAngle;
                    afterFirstElement = true;
                    continue;
                }
                // The signed steps are added without the closing edge back to the first vertex, so
                // a shape that goes out and comes back cancels out.
                span += haVa.HorizontalAngle - haPrev;
                haPrev = haVa.HorizontalAngle;
            }
            return Math.Abs(span) >= 2 * Math.PI;
        }
    }
}
