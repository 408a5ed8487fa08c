using System;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Defines a rectangular frame, a plan whose two dimensions intersects at a 90 degree angle exactly.
    /// </summary>
    /// <since>8.30.0.11</since>
    public class FrameRectangular : FrameBase, IFrameRectangular
    {
        /// <summary>
        /// The top left corner of the rectangle. <see cref="UpperLeftCorner"/>.
        /// </summary>
        private HaVaAngles m_UpperLeftCorner;

        /// <summary>
        /// The bottom right corner of the rectangle. <see cref="LowerRightCorner"/>.
        /// </summary>
        private HaVaAngles m_LowerRightCorner;

        /// <summary>
        /// Instantiate a new Rectangular frame
        /// </summary>
        /// <param name="verticalLimitMin">The minimal value allowed for the vertex vertical angle</param>
        /// <param name="verticalLimitMax">The maximal value allowed for the vertex vertical angle</param>
        /// <since>8.30.0.11</since>
        public FrameRectangular(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
            // The default covers the whole circle between the vertical limits. The second corner
            // uses the raw argument, which equals VerticalLimitMax.
            SetOppositeCorners(new HaVaAngles(0, VerticalLimitMin), new HaVaAngles(2.0 * Math.PI, verticalLimitMax));
        }

        /// <summary>
        /// Instantiate a new <see cref="FrameRectangular"/> that bounds a <paramref name="boundedPolygon"/>, rotated at 90 degrees from it
        /// </summary>
        /// <param name="boundedPolygon">The bounded polygon</param>
        /// <since>8.30.0.11</since>
        public FrameRectangular(IFramePolygonal boundedPolygon) : this(boundedPolygon.VerticalLimitMin, boundedPolygon.VerticalLimitMax)
        {
        }

        /// <summary>
        /// Protected Constructor used by <see cref="FrameRectangularComplementary"/> to instantiate a frame with a minimal parameter
        /// </summary>
        protected FrameRectangular() : this(0, Math.PI)
        {
        }

        /// <summary>
        /// <see cref="IFrame.FrameType"/>
        /// </summary>
        /// <since>8.30.0.11</since>
        public virtual FrameType FrameType => FrameType.Rectangular;

        /// <summary>
        /// <see cref="IFrame.IsValid"/>
        /// </summary>
        public bool IsValid => HorizontalSpan > 0  &&  VerticalSpan > 0;

        /// <summary>
        /// <see cref="IFrameRectangular.UpperLeftCorner"/>
        /// </summary>
        public HaVaAngles UpperLeftCorner => m_UpperLeftCorner;

        /// <summary>
        /// <see cref="IFrameRectangular.LowerRightCorner"/>
        /// </summary>
        public HaVaAngles LowerRightCorner => m_LowerRightCorner;

        /// <summary>
        /// See <see cref="IFrame.BoundingFrame"/>.
        /// </summary>
        public IFrameRectangular BoundingFrame => this;

        /// <summary>
        /// See <see cref="IFrame.HorizontalSpan"/>.
        /// </summary>
        public double HorizontalSpan
        {
            get
            {
                // Both angles are folded into [0, 2Pi] first. A corner exactly at 2Pi stays at
                // 2Pi, so the default 0 to 2Pi frame gives a span of 2Pi, not 0.
                var lowerRightHa = ConvertHaBetweenZeroAnd2Pi(LowerRightCorner.HorizontalAngle);
                var upperLeftHa = ConvertHaBetweenZeroAnd2Pi(UpperLeftCorner.HorizontalAngle);
                double hSpan;
                // A plain rectangle runs from UpperLeft east to LowerRight, and the complementary
                // type measures the other way. Example: UL 5.5, LR 6.78 folds to 0.5; the plain
                // type gives about 1.28 and the complementary type gives 5.
                if (FrameType == FrameType.Rectangular)
                {
                    if (upperLeftHa > lowerRightHa) lowerRightHa += 2 * Math.PI;
                    hSpan = lowerRightHa - upperLeftHa;
                }
                else
                {
                    if (lowerRightHa > upperLeftHa) upperLeftHa += 2 * Math.PI;
                    hSpan = upperLeftHa - lowerRightHa;
                }
                return hSpan;
            }
        }

        /// <summary>
        /// See <see cref="IFrameBounds.VerticalSpan"/>.
        /// </summary>
        public double VerticalSpan => Math.Abs(LowerRightCorner.VerticalAngle - UpperLeftCorner.VerticalAngle);

        /// <summary>
        /// <see cref="IFrameRectangular.SetOppositeCorners(HaVaAngles, HaVaAngles)"/>
        /// </summary>
        public void SetOppositeCorners(HaVaAngles upperleft, HaVaAngles lowerRight)
        {
            // Each corner is checked against this frame's own vertical limits, so corners outside
            // them are rejected even if they lie within [0, Pi].
            EnsureVertexIsValid(upperleft);
            EnsureVertexIsValid(lowerRight);
            EnsureSuccessiveVerticesAreValid(upperleft, lowerRight);
            // Both corners are stored only after all checks pass, so a failed call keeps the old
            // corners.
            m_UpperLeftCorner = new HaVaAngles(upperleft.HorizontalAngle, upperleft.VerticalAngle);
            m_LowerRightCorner = new HaVaAngles(lowerRight.HorizontalAngle, lowerRight.VerticalAngle);
        }

        /// <since>8.41.0.24</since>
        public override bool Equals(IFrame other)
        {
            var equals = base.Equals(other);
            if (!equals) return false;
            var thisFrameType = FrameType;
            var otherFrameType = other.FrameType;
            if (thisFrameType != otherFrameType)
                return false;
            // The frame types are already equal here, so a complementary rectangle is never equal
            // to a plain one with the same corners.
            FrameRectangular otherAsRect = other as FrameRectangular;
            if (otherAsRect == null)
                return false;
            var thisVertex = UpperLeftCorner;
            if (!thisVertex.Equals(otherAsRect.UpperLeftCorner)) return false;
            thisVertex = LowerRightCorner;
            return thisVertex.Equals(otherAsRect.LowerRightCorner);
        }

        /// <summary>
        /// Limit the angle between [0, 2Pi]
        /// </summary>
        /// <param name="angle">The angle to limit</param>
        /// <returns>The angle scaled at [0, 2Pi]</returns>
        private static double ConvertHaBetweenZeroAnd2Pi(double angle)
        {
            while (angle > 2 * Math.PI) angle -= 2 * Math.PI;
            while (angle < 0) angle += 2 * Math.PI;
            return angle;
        }
    }
}
