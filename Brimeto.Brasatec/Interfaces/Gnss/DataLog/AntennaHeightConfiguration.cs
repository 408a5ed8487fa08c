namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The antenna height and how it was measured.
    /// </summary>
    public class AntennaHeightConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AntennaHeightConfiguration"/> class.
        /// </summary>
        /// <param name="antennaHeight">The antenna height in meters.</param>
        /// <param name="measurementMethod">How the height was measured.</param>
        public AntennaHeightConfiguration(double antennaHeight, MeasurementMethod measurementMethod)
        {
            this.AntennaHeight = antennaHeight;
            this.MeasurementMethod = measurementMethod;
        }

        /// <summary>
        /// Gets or sets the antenna height in meters.
        /// </summary>
        public virtual double AntennaHeight { get; set; }

        /// <summary>
        /// Gets or sets how the height was measured.
        /// </summary>
        public virtual MeasurementMethod MeasurementMethod { get; set; }
    }
}
