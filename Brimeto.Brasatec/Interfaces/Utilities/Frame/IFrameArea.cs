namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A frame holding all vertical angles between two horizontal angles.
    /// </summary>
    public interface IFrameArea : IFrame, IFrameBounds, IFrameVerticalLimits
    {
        /// <summary>
        /// Gets or sets the horizontal angle the frame starts at, in radians.
        /// </summary>
        double StartHorizontalAngle { get; set; }

        /// <summary>
        /// Gets or sets the horizontal angle the frame stops at, in radians.
        /// </summary>
        double StopHorizontalAngle { get; set; }
    }
}
