using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Defines a frame whose boundaries are the points contained in a polygon.
    /// </summary>
    /// <since>8.30.0.11</since>
    public class FramePolygonal : FramePolygonalBase
    {
        /// <summary>
        /// Instantiate a new polygonal frame
        /// </summary>
        /// <param name="verticalLimitMin">the vertical minimum limit of the frame in radians</param>
        /// <param name="verticalLimitMax">the vertical maximum limit of the frame in radians</param>
        /// <since>8.30.0.11</since>
        public FramePolygonal(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
        }

        /// <since>8.30.0.11</since>
        public override FrameType FrameType => FrameType.Polygonal;
    }
}
