namespace Brimeto.Brasatec.Interfaces.Utilities.Point
{
    /// <summary>
    /// A point given by its cartesian coordinates in meters.
    /// </summary>
    public class Cartesian3DPoint : I3DPoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Cartesian3DPoint"/> class.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        /// <param name="z">The z coordinate.</param>
        public Cartesian3DPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Gets the x coordinate.
        /// </summary>
        public double X { get; private set; }

        /// <summary>
        /// Gets the y coordinate.
        /// </summary>
        public double Y { get; private set; }

        /// <summary>
        /// Gets the z coordinate.
        /// </summary>
        public double Z { get; private set; }
    }
}
