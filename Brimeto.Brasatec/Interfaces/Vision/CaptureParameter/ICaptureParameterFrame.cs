using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the frame a panorama covers.
    /// </summary>
    public interface ICaptureParameterFrame : IPanoramicCaptureParameter
    {
        /// <summary>
        /// Gets all frame types the parameter can create.
        /// </summary>
        IEnumerable<FrameType> ListAllFrameTypes();

        /// <summary>
        /// Creates a frame of a type.
        /// </summary>
        IFrame CreateFrame(FrameType frameType);

        /// <summary>
        /// Gets or sets the frame.
        /// </summary>
        IFrame Frame { get; set; }
    }
}
