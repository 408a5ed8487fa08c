using System;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Defines a frame whose boundaries are all the points of a cylinder.
    /// </summary>
    /// <since>8.30.0.11</since>
    public class FrameFull : FrameBase, IFrameFull
    {
        /// <summary>
        /// Instantiate a new Full frame
        /// </summary>
        /// <param name="min">The minimal value allowed for the vertex vertical angle</param>
        /// <param name="max">The maximal value allowed for the vertex vertical angle</param>
        /// <since>8.30.0.11</since>
        public FrameFull(double min, double max) : base(min, max)
        {
        }

        /// <summary>
        /// See <see cref="IFrame.FrameType"/>.
        /// </summary>
        public FrameType FrameType => FrameType.Full;

        /// <since>8.41.0.24</since>
        public override bool Equals(IFrame other)
        {
            var equals = base.Equals(other);
            if (!equals)
                return false;
            // The base check compares only the vertical limits, so the frame type is compared as
            // well. A dome with the same limits is not equal to this frame.
            return FrameType == other.FrameType;
        }

        /// <summary>
        /// Get the bounding Rectangular Frame that completely contains the current planar frame
        /// </summary>
        public IFrameRectangular BoundingFrame 
        {
            get
            {
                var rect = new FrameRectangular(VerticalLimitMin, VerticalLimitMax);
                // The full frame covers every horizontal angle between its two vertical limits.
                rect.SetOppositeCorners(new HaVaAngles(0.0, VerticalLimitMin), new HaVaAngles(2 * Math.PI, VerticalLimitMax));
                return rect;
            }
        }

        /// <summary>
        /// See <see cref="IFrameBounds.HorizontalSpan"/>.
        /// </summary>
        public double HorizontalSpan => 2 * Math.PI;

        /// <summary>
        /// See <see cref="IFrameBounds.VerticalSpan"/>.
        /// </summary>
        public double VerticalSpan => VerticalLimitMax - VerticalLimitMin;
    }
}
