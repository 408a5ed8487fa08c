namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// The vertical angles a frame may reach, in radians from the zenith.
    /// </summary>
    public interface IFrameVerticalLimits
    {
        /// <summary>
        /// Gets the smallest vertical angle.
        /// </summary>
        double VerticalLimitMin { get; }

        /// <summary>
        /// Gets the largest vertical angle.
        /// </summary>
        double VerticalLimitMax { get; }
    }
}
