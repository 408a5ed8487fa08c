using System;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Base class for the <see cref="IFrame"/> interface.
    /// </summary>
    /// <seealso cref="IFrame"/>
    /// <since>8.30.0.11</since>
    public class FrameBase : IFrameVerticalLimits
    {
        /// <summary>
        /// The upper vertical limit of the frame in radians
        /// </summary>
        private readonly double m_VerticalLimitMax;

        /// <summary>
        /// The lower vertical limit of the frame in radians
        /// </summary>
        private readonly double m_VerticalLimitMin;

        /// <summary>
        /// Build the vertices of a specific frame.
        /// </summary>
        /// <param name="verticalLimitMin">The minimal value that the vertex vertical angle can take.</param>
        /// <param name="verticalLimitMax">The maximal value that the vertex vertical angle can take.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="verticalLimitMin"/> is smaller than 0 or bigger than Pi.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="verticalLimitMax"/> is smaller than 0 or bigger than Pi.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="verticalLimitMin"/> is bigger than <paramref name="verticalLimitMax"/>.</exception>
        public FrameBase(double verticalLimitMin, double verticalLimitMax)
        {
            // Both limits must lie in [0, Pi], measured from the Z axis, and min may equal max, so
            // a zero-height band is accepted.
            if (verticalLimitMin < 0.0)
                throw new ArgumentOutOfRangeException(nameof(verticalLimitMin), "Vertical angle should be bigger than zero radian relative to Z axis.");
            if (verticalLimitMin > Math.PI)
                throw new ArgumentOutOfRangeException(nameof(verticalLimitMin), "Vertical angle should be lower than Pi radians relative to Z axis.");

            if (verticalLimitMax < 0.0)
                throw new ArgumentOutOfRangeException(nameof(verticalLimitMax), "Vertical angle should be bigger than zero radian relative to Z axis.");
            if (verticalLimitMax > Math.PI)
                throw new ArgumentOutOfRangeException(nameof(verticalLimitMax), "Vertical angle should be lower than Pi radians relative to Z axis.");

            // The limits are checked one at a time first, so an out-of-range value is reported
            // under its own parameter name before the ordering check runs.
            if (verticalLimitMin > verticalLimitMax)
                throw new ArgumentOutOfRangeException(nameof(verticalLimitMax), "verticalLimitMax should be bigger than verticalLimitMin.");

            m_VerticalLimitMin = verticalLimitMin;
            m_VerticalLimitMax = verticalLimitMax;
        }

        /// <summary>
        /// See <see cref="IFrameVerticalLimits.VerticalLimitMin"/>.
        /// </summary>
        public double VerticalLimitMin => m_VerticalLimitMin;

        /// <summary>
        /// See <see cref="IFrameVerticalLimits.VerticalLimitMax"/>.
        /// </summary>
        public double VerticalLimitMax => m_VerticalLimitMax;

        /// <summary>
        /// Verifies that the <paramref name="vertex"/> passed is contained within the limits of the current frame
        /// </summary>
        /// <param name="vertex">The point in space that will be checked against the frame limitations</param>
        /// <exception cref="ArgumentException">if <paramref name="vertex"/> is empty</exception>
        /// <exception cref="ArgumentOutOfRangeException">if <paramref name="vertex"/> is bigger than 4Pi.</exception>
        /// <exception cref="ArgumentOutOfRangeException">if <paramref name="vertex"/> is smaller than 0.</exception>
        public void EnsureVertexIsValid(HaVaAngles vertex)
        {
            // An empty vertex is rejected before any range test, so the angle checks never run on
            // an uninitialised value.
            if (vertex.IsEmpty)
                throw new ArgumentException("vertex must be initialized with horizontal and vertical values");
            if (vertex.HorizontalAngle < 0.0)
                throw new ArgumentOutOfRangeException(nameof(vertex), "Horizontal angle should be bigger than zero radian relative to Y axis clockwise.");
            // Horizontal angles may go up to 4Pi so that a shape can cross the 2Pi seam without
            // wrapping, for example from 5.9 to 6.6 radians.
            if (vertex.HorizontalAngle > 4 * Math.PI)
                throw new ArgumentOutOfRangeException(nameof(vertex), "Horizontal angle should be lower than 4Pi radians relative to Y axis clockwise.");

            if (vertex.VerticalAngle < 0.0)
                throw new ArgumentOutOfRangeException(nameof(vertex), "Vertical angle should be bigger than zero radian relative to Z axis.");
            if (vertex.VerticalAngle > Math.PI)
                throw new ArgumentOutOfRangeException(nameof(vertex), "Vertical angle should be lower than Pi radians relative to Z axis.");
            // These checks narrow the general [0, Pi] range to this frame's own limits, so a
            // vertex at 0.1 is rejected when VerticalLimitMin is 0.2.
            if (vertex.VerticalAngle < VerticalLimitMin)
                throw new ArgumentOutOfRangeException(nameof(vertex), "At least one of the vertices vertical angle is lower than the minimal value.");
            if (vertex.VerticalAngle > VerticalLimitMax)
                throw new ArgumentOutOfRangeException(nameof(vertex), "At least one of the vertices vertical angle is greater than the maximal value.");
        }

        /// <summary>
        /// Verifies that <paramref name="v1"/> and <paramref name="v2"/> are both valid, and that the difference of their horizontal values always belong to [0, 2Pi]
        /// </summary>
        /// <param name="v1">The first vertex to compare</param>
        /// <param name="v2">The second vertex to compare. May or may not be the successor of <paramref name="v1"/></param>
        /// <exception cref="ArgumentException">If <paramref name="v1"/> or <paramref name="v2"/> is empty</exception>
        /// <exception cref="ArgumentOutOfRangeException">If the difference of horizontal angles between <paramref name="v1"/> and <paramref name="v2"/> is bigger than 2Pi.</exception>
        public void EnsureSuccessiveVerticesAreValid(HaVaAngles v1, HaVaAngles v2)
        {
            if (v1.IsEmpty || v2.IsEmpty)
                throw new ArgumentException("vertices must be initialized with horizontal and vertical values.");
            // Only the horizontal difference is tested, and exactly 2Pi is allowed. Each vertex's
            // own range is left to EnsureVertexIsValid.
            if (Math.Abs(v1.HorizontalAngle - v2.HorizontalAngle) > 2 * Math.PI)
                throw new ArgumentOutOfRangeException("v1", "At least one of the edge has an horizontal span greater than 2Pi, retrieve or add 2Pi to a part of the polygon to avoid this situation.");
        }

        #region IEquatable

        /// <summary>
        /// see <see cref="IEquatable{T}.Equals(T)"/>
        /// </summary>
        /// <since>8.41.0.24</since>
        public virtual bool Equals(IFrame other)
        {
            if (other == null)
                return false;
            var otherAsVerticalLimits = other as IFrameVerticalLimits;
            var thisAsVerticalLimits = this;
            if (otherAsVerticalLimits == null)
                return false;
            // With double.Epsilon as the tolerance this amounts to exact equality, so limits that
            // differ only by rounding compare as unequal.
            if (Math.Abs(thisAsVerticalLimits.VerticalLimitMin - otherAsVerticalLimits.VerticalLimitMin) > double.Epsilon)
                return false;
            return Math.Abs(thisAsVerticalLimits.VerticalLimitMax - otherAsVerticalLimits.VerticalLimitMax) <= double.Epsilon;
        }

        #endregion
    }
}
