namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// Focuses the telescope on a distance while turning.
    /// </summary>
    public interface ITurnToFeatureServoFocus : ITurnToFeature
    {
        /// <summary>
        /// Gets or sets the slope distance to focus on in meters.
        /// </summary>
        double SlopeDistance { get; set; }
    }
}
