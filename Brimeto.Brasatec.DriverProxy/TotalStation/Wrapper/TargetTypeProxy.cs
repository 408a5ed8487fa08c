namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Kinds of targets.
    /// </summary>
    public enum TargetTypeProxy
    {
        /// <summary>
        /// Implicit values 0 to 20 follow declaration order; TargetTypeVector casts native values
        /// by number, so inserting or reordering members shifts them.
        /// </summary>
        TT_Brimeto360,
        TT_Brimeto360Passive,
        TT_BrimetoActiveTrack360,
        TT_BrimetoMultiTrack,
        TT_BrimetoMultiTrackMachineControl,
        TT_BrimetoMultiTrackPassive,
        TT_Cateye360Degree,
        TT_CateyeSticker,
        TT_DirectReflex,
        TT_DirectReflexAdvanced,
        TT_DirectReflexHighPowerLaser,
        TT_GreenHighPowerLaser,
        TT_Prism,
        TT_Prism360Degree,
        TT_PrismAdvanced,
        TT_PrismFinelock,
        TT_PrismFinelockLongRange,
        TT_PrismId,
        TT_PrismLongRange,
        TT_PrismWithSize,
        TT_ReflectiveFoilSticker,
    }
}
