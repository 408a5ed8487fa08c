namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// This enum contains the target types, used to create a target with <see cref="IBrasatecTargets.CreateTarget"/>.
    /// </summary>
    public enum TargetType
    {
        /// <summary>
        /// Direct reflex (reflectorless) measurement, <see cref="IDirectReflexTarget"/>.
        /// </summary>
        DirectReflex,

        /// <summary>
        /// Direct reflex measurement with search range settings, <see cref="IDirectReflexAdvancedTarget"/>.
        /// </summary>
        DirectReflexAdvanced,

        /// <summary>
        /// Direct reflex measurement with the high power laser, <see cref="IDirectReflexHighPowerLaserTarget"/>.
        /// </summary>
        DirectReflexHighPowerLaser,

        /// <summary>
        /// The green high power laser, <see cref="IGreenHighPowerLaserTarget"/>.
        /// </summary>
        GreenHighPowerLaser,

        /// <summary>
        /// A simple prism.
        /// </summary>
        Prism,

        /// <summary>
        /// A prism with target ID.
        /// </summary>
        PrismId,

        /// <summary>
        /// A prism with working modes, <see cref="IPrismAdvancedTarget"/>.
        /// </summary>
        PrismAdvanced,

        /// <summary>
        /// A prism in finelock mode, <see cref="IPrismFinelockTarget"/>.
        /// </summary>
        PrismFinelock,

        /// <summary>
        /// A prism in long range finelock mode.
        /// </summary>
        PrismFinelockLongRange,

        /// <summary>
        /// A prism in long range mode.
        /// </summary>
        PrismLongRange,

        /// <summary>
        /// The Brimeto 360 target, <see cref="IBrimeto360Target"/>.
        /// </summary>
        Brimeto360,

        /// <summary>
        /// The passive Brimeto 360 target, <see cref="IBrimeto360PassiveTarget"/>.
        /// </summary>
        Brimeto360Passive,

        /// <summary>
        /// The Brimeto ActiveTrack 360 target, <see cref="IBrimetoActiveTrack360Target"/>.
        /// </summary>
        BrimetoActiveTrack360,

        /// <summary>
        /// The Brimeto MultiTrack target, <see cref="IBrimetoMultiTrackTarget"/>.
        /// </summary>
        BrimetoMultiTrack,

        /// <summary>
        /// The Brimeto MultiTrack machine control target, <see cref="IBrimetoMultiTrackMachineControlTarget"/>.
        /// </summary>
        BrimetoMultiTrackMachineControl,

        /// <summary>
        /// The passive Brimeto MultiTrack target, <see cref="IBrimetoMultiTrackPassiveTarget"/>.
        /// </summary>
        BrimetoMultiTrackPassive,

        /// <summary>
        /// A prism of a given size.
        /// </summary>
        PrismWithSize,

        /// <summary>
        /// A reflective foil sticker.
        /// </summary>
        ReflectiveFoilSticker,

        /// <summary>
        /// A cateye sticker, <see cref="ICateyeStickerTarget"/>.
        /// </summary>
        CateyeSticker,

        /// <summary>
        /// A 360 degree prism.
        /// </summary>
        Prism360Degree,

        /// <summary>
        /// A 360 degree cateye, <see cref="ICateye360DegreeTarget"/>.
        /// </summary>
        Cateye360Degree,
    }
}
