namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// A text shown on the display.
    /// </summary>
    public interface IDisplayElementText : IDisplayElement
    {
        /// <summary>
        /// Gets or sets where the text starts, in pixels.
        /// </summary>
        Point Start { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        string Text { get; set; }
    }
}
