using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Defines a planar frame whose boundaries are the points contained in a polygon.
    /// </summary>
    /// <since>8.30.0.11</since>
    public class FramePlanar : FramePolygonalBase, IFramePlanar
    {
        /// <summary>
        /// Instantiate a Planar frame
        /// </summary>
        /// <param name="verticalLimitMin">The minimal value allowed for the vertex vertical angle</param>
        /// <param name="verticalLimitMax">The maximal value allowed for the vertex vertical angle</param>
        /// <since>8.30.0.11</since>
        public FramePlanar(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
        }

        /// <since>8.30.0.11</since>
        public override FrameType FrameType => FrameType.Planar;
    }
}
