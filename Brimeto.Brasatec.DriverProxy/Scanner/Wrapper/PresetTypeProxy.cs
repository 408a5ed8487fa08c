namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{
    /// <summary>
    /// Implicit ordinals starting at zero, which must stay in step with the native preset enum.
    /// </summary>
    public enum PresetTypeProxy
    {
        PresetType_Coarse, /*!< \brief Coarse. */
        PresetType_Standard, /*!< \brief Standard. */
        PresetType_Fine, /*!< \brief Fine. */
        PresetType_SuperFine, /*!< \brief Super Fine. */
    };
}
