namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A frame holding the full circle between two vertical angles.
    /// </summary>
    public interface IFrameRing : IFrame, IFrameBounds, IFrameVerticalLimits
    {
        /// <summary>
        /// Gets or sets the vertical angle the frame starts at, in radians.
        /// </summary>
        double StartVerticalAngle { get; set; }

        /// <summary>
        /// Gets or sets the vertical angle the frame stops at, in radians.
        /// </summary>
        double StopVerticalAngle { get; set; }
    }
}
