namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A resolution chosen from the presets of the scanner.
    /// </summary>
    public interface IResolutionPreset : IScanResolution
    {
        /// <summary>
        /// 3D scanner measurement angular resolution preset
        /// </summary>
        PresetType PresetType { get; set; }

        /// <summary>
        /// Gets the list of supported preset types.
        /// </summary>
        System.Collections.Generic.IEnumerable<PresetType> ListSupportedPresetTypes { get; }
    }
}
