using System;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A frame: the part of the sphere around the sensor to scan or to capture.
    /// </summary>
    public interface IFrame : IEquatable<IFrame>
    {
        /// <summary>
        /// Gets the shape of the frame.
        /// </summary>
        FrameType FrameType { get; }
    }
}
