namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// The bounds of a frame.
    /// </summary>
    public interface IFrameBounds
    {
        /// <summary>
        /// Gets the smallest rectangular frame that holds the frame.
        /// </summary>
        IFrameRectangular BoundingFrame { get; }

        /// <summary>
        /// Gets the horizontal span in radians.
        /// </summary>
        double HorizontalSpan { get; }

        /// <summary>
        /// Gets the vertical span in radians.
        /// </summary>
        double VerticalSpan { get; }
    }
}
