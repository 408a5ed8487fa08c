namespace Brimeto.Brasatec.Interfaces.Gnss
{
    /// <summary>
    /// A geodetic position on the WGS84 ellipsoid: latitude and longitude in radians, ellipsoidal
    /// height in meters.
    /// </summary>
    public class Coordinates
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Coordinates"/> class. The longitude comes
        /// first.
        /// </summary>
        /// <param name="longitude">The longitude in radians.</param>
        /// <param name="latitude">The latitude in radians.</param>
        /// <param name="height">The ellipsoidal height in meters.</param>
        public Coordinates(double longitude, double latitude, double height)
        {
            this.Longitude = longitude;
            this.Latitude = latitude;
            this.Height = height;
        }

        /// <summary>
        /// Gets the latitude in radians.
        /// </summary>
        public double Latitude { get; private set; }

        /// <summary>
        /// Gets the longitude in radians.
        /// </summary>
        public double Longitude { get; private set; }

        /// <summary>
        /// Gets the ellipsoidal height in meters.
        /// </summary>
        public double Height { get; private set; }
    }
}
