namespace Brimeto.Brasatec.Interfaces.Utilities.Point
{
    /// <summary>
    /// A cartesian point with the luminance measured at it.
    /// </summary>
    public class Cartesian3DPointAndLuminance : Cartesian3DPoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Cartesian3DPointAndLuminance"/> class.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        /// <param name="z">The z coordinate.</param>
        /// <param name="luminance">The luminance.</param>
        public Cartesian3DPointAndLuminance(double x, double y, double z, byte luminance)
            : base(x, y, z)
        {
            Luminance = luminance;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cartesian3DPointAndLuminance"/> class.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="luminance">The luminance.</param>
        public Cartesian3DPointAndLuminance(Cartesian3DPoint point, byte luminance)
            : this(point.X, point.Y, point.Z, luminance)
        {
        }

        /// <summary>
        /// Gets the luminance.
        /// </summary>
        public byte Luminance { get; private set; }
    }
}
