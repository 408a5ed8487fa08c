namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A frame holding the full circle from the zenith down to a vertical angle.
    /// </summary>
    public interface IFrameDome : IFrame, IFrameBounds, IFrameVerticalLimits
    {
        /// <summary>
        /// Gets or sets the vertical angle the dome reaches, in radians.
        /// </summary>
        double VerticalAngle { get; set; }
    }
}
