namespace G3DTools.Sensor
{
    /// <summary>
    /// 경사보정 값 Meta Class
    /// </summary>
    public class TiltValue
    {
        /// <summary>
        /// Sighting tilt (deg.sexa)
        /// </summary>
        public double Sighting { get; private set; }

        /// <summary>
        /// Trunnion tilt (deg.sexa)
        /// </summary>
        public double Trunnion { get; private set; }

        /// <summary>
        /// TiltValue 생성자
        /// </summary>
        /// <param name="sighting">Sighting tilt (deg.sexa)</param>
        /// <param name="trunnion">Trunnion tilt (deg.sexa)</param>
        public TiltValue(double sighting, double trunnion)
        {
            // Both values are stored as given, in deg.sexa, with no range check.
            Sighting = sighting;
            Trunnion = trunnion;
        }
    }
}
