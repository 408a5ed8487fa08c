namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// A rectangle on the display, in pixels.
    /// </summary>
    public struct Rectangle
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Rectangle"/> struct.
        /// </summary>
        /// <param name="x">The x coordinate of the upper left corner.</param>
        /// <param name="y">The y coordinate of the upper left corner.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Gets the x coordinate of the upper left corner.
        /// </summary>
        public int X { get; }

        /// <summary>
        /// Gets the y coordinate of the upper left corner.
        /// </summary>
        public int Y { get; }

        /// <summary>
        /// Gets the width.
        /// </summary>
        public int Width { get; }

        /// <summary>
        /// Gets the height.
        /// </summary>
        public int Height { get; }
    }
}
