namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{
    /// <summary>
    /// Values are implicit ordinals, so reordering would break the mapping to the native resolution
    /// types.
    /// </summary>
    public enum ResolutionTypeProxy
    {
        ResolutionType_Angular, /*!< \brief Angular based Resolution. */
        ResolutionType_Spatial, /*!< \brief Spatial based Resolution. */
        ResolutionType_PresetAngles, /*!< \brief Preset Angular Resolution. */
        ResolutionType_PresetSpatials, /*!< \brief Preset Spatial Resolution. */
        ResolutionType_TimeBased, /*!< \brief Time based Resolution (e.g. for Inspec Env, where a time based resolution is used. */
        ResolutionType_Speed, /*!< \brief Speed based Resolution (Brasatec Resolution, meaning MM@100 in 1 sec. */
    };
}
