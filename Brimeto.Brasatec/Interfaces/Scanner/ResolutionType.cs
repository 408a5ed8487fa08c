namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// The type of a scan resolution.
    /// </summary>
    public enum ResolutionType
    {
        /// <summary>
        /// An angular step.
        /// </summary>
        Angular,

        /// <summary>
        /// An angular step chosen from presets.
        /// </summary>
        AngularPreset,

        /// <summary>
        /// A distance between points.
        /// </summary>
        Spatial,

        /// <summary>
        /// A distance between points chosen from presets.
        /// </summary>
        SpatialPreset,

        /// <summary>
        /// A measurement frequency and vertical speed.
        /// </summary>
        SpeedBased,

        /// <summary>
        /// A time limit.
        /// </summary>
        TimeBased
    }
}
