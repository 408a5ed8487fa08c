using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A frame given by the vertices of a polygon.
    /// </summary>
    public interface IFramePolygonal : IFrame, IFrameBounds, IFrameVerticalLimits
    {
        /// <summary>
        /// Gets or sets the vertices (at least three).
        /// </summary>
        ICollection<HaVaAngles> VertexList { get; set; }
    }
}
