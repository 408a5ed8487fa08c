namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// An element shown on the display.
    /// </summary>
    public interface IDisplayElement
    {
        /// <summary>
        /// Gets the area of the display the element may use, in pixels.
        /// </summary>
        Rectangle Bounds { get; }

        /// <summary>
        /// Gets the element type.
        /// </summary>
        DisplayElementType Type { get; }
    }
}
