using System;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Defines a frame whose boundaries are all the points of a dome.
    /// </summary>
    /// <since>8.30.0.11</since>
    public class FrameDome : FrameBase, IFrameDome
    {
        /// <summary>
        /// The vertical limit of the dome
        /// </summary>
        private double m_VerticalAngle;

        /// <summary>
        /// Instantiate a new dome frame
        /// </summary>
        /// <param name="verticalLimitMin">The minimal value allowed for the vertex vertical angle</param>
        /// <param name="verticalLimitMax">The maximal value allowed for the vertex vertical angle</param>
        /// <since>8.30.0.11</since>
        public FrameDome(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
        }

        /// <summary>
        /// See <see cref="IFrame.FrameType"/>.
        /// </summary>
        public FrameType FrameType => FrameType.Dome;

        /// <summary>
        /// See <see cref="IFrameDome.VerticalAngle"/>.
        /// </summary>
        public double VerticalAngle
        {
            get => m_VerticalAngle;
            set => m_VerticalAngle = value;
        }

        /// <summary>
        /// The base check compares only the vertical limits, so the frame type and the vertical
        /// angle are compared as well.
        /// </summary>
        public override bool Equals(IFrame other)
        {
            if (!base.Equals(other))
                return false;
            var otherDome = other as IFrameDome;
            return FrameType == other.FrameType && otherDome != null && VerticalAngle == otherDome.VerticalAngle;
        }

        /// <summary>
        /// Get the bounding Rectangular Frame that completely contains the current dome frame
        /// </summary>
        /// <exception cref="System.ArgumentException">if this frame is not valid</exception>
        public IFrameRectangular BoundingFrame
        {
            get
            {
                // The rectangle keeps this frame's vertical limits, so VerticalAngle must lie
                // within them or SetOppositeCorners throws.
                var rect = new FrameRectangular(VerticalLimitMin, VerticalLimitMax);
                // The corners span the full circle, from vertical angle 0 down to VerticalAngle,
                // so the vertical span equals VerticalAngle.
                rect.SetOppositeCorners(new HaVaAngles(0, 0), new HaVaAngles(2.0 * Math.PI, VerticalAngle));
                return rect;
            }
        }

        /// <summary>
        /// See <see cref="IFrameBounds.HorizontalSpan"/>.
        /// </summary>
        public double HorizontalSpan => 2.0 * Math.PI;

        /// <summary>
        /// See <see cref="IFrameBounds.VerticalSpan"/>.
        /// </summary>
        public double VerticalSpan => VerticalAngle;
    }
}
