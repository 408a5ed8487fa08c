namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// The type of a <see cref="ITurnToFeature"/>.
    /// </summary>
    public enum TurnToFeatureType
    {
        /// <summary>
        /// One speed (<see cref="ITurnToFeatureSpeed"/>).
        /// </summary>
        Speed,

        /// <summary>
        /// A horizontal and a vertical speed (<see cref="ITurnToFeatureDualSpeed"/>).
        /// </summary>
        DualSpeed,

        /// <summary>
        /// Focus while turning (<see cref="ITurnToFeatureServoFocus"/>).
        /// </summary>
        ServoFocus
    }
}
