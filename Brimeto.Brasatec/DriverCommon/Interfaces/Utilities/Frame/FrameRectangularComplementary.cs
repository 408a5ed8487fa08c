using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Defines the complementary of a Rectangular frame, a frame whose two dimensions intersects at a 90 degree angle exactly and whose span is over 180 degrees exactly containing 0 degrees.
    /// </summary>
    /// <since>8.30.0.11</since>
    public class FrameRectangularComplementary : FrameRectangular
    {
        /// <summary>
        /// Instantiate a new Rectangular frame
        /// </summary>
        /// <param name="verticalLimitMin">The minimal value allowed for the vertex vertical angle</param>
        /// <param name="verticalLimitMax">The maximal value allowed for the vertex vertical angle</param>
        /// <since>8.30.0.11</since>
        public FrameRectangularComplementary(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
        }

        /// <summary>
        /// Instantiate a new <see cref="FrameRectangularComplementary"/> that bounds a <paramref name="boundedPolygon"/>, rotated at 90 degrees from it
        /// </summary>
        /// <param name="boundedPolygon">The bounded polygon</param>
        /// <since>8.30.0.11</since>
        public FrameRectangularComplementary(IFramePolygonal boundedPolygon) : this(boundedPolygon.VerticalLimitMin, boundedPolygon.VerticalLimitMax)
        {
        }

        /// <since>8.30.0.11</since>
        public override FrameType FrameType => FrameType.RectangularComplementary;
    }
}
