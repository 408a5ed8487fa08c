namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// This enum tells whether an image is flipped.
    /// </summary>
    public enum FlipType
    {
        /// <summary>
        /// The image is not flipped.
        /// </summary>
        NotFlipped,

        /// <summary>
        /// The image is flipped horizontally and vertically.
        /// </summary>
        HorizontalAndVertically,
    }
}
