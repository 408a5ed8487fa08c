namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// The interface of a direct reflex target with signal and search range settings.
    /// </summary>
    public interface IDirectReflexAdvancedTarget : IDirectReflexTarget
    {
        /// <summary>
        /// Gets or sets whether weak signals are used.
        /// </summary>
        bool UseWeakSignal { get; set; }

        /// <summary>
        /// Gets the smallest allowed search range minimum in meters.
        /// </summary>
        double DRSearchRangeMinLimit { get; }

        /// <summary>
        /// Gets the largest allowed search range maximum in meters.
        /// </summary>
        double DRSearchRangeMaxLimit { get; }

        /// <summary>
        /// Gets or sets the search range minimum in meters.
        /// </summary>
        double DRSearchRangeMin { get; set; }

        /// <summary>
        /// Gets or sets the search range maximum in meters.
        /// </summary>
        double DRSearchRangeMax { get; set; }
    }
}
