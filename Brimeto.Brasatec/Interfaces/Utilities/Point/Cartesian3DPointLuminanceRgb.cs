namespace Brimeto.Brasatec.Interfaces.Utilities.Point
{
    /// <summary>
    /// A cartesian point with the luminance and the color measured at it.
    /// </summary>
    public class Cartesian3DPointLuminanceRgb : Cartesian3DPointAndLuminance
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Cartesian3DPointLuminanceRgb"/> class.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        /// <param name="z">The z coordinate.</param>
        /// <param name="luminance">The luminance.</param>
        /// <param name="red">The red part of the color.</param>
        /// <param name="green">The green part of the color.</param>
        /// <param name="blue">The blue part of the color.</param>
        public Cartesian3DPointLuminanceRgb(double x, double y, double z, byte luminance, byte red, byte green, byte blue)
            : base(x, y, z, luminance)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        /// <summary>
        /// Gets the red part of the color.
        /// </summary>
        public byte Red { get; private set; }

        /// <summary>
        /// Gets the green part of the color.
        /// </summary>
        public byte Green { get; private set; }

        /// <summary>
        /// Gets the blue part of the color.
        /// </summary>
        public byte Blue { get; private set; }
    }
}
