namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of an NTRIP caster that needs the rover position for a virtual reference
    /// station.
    /// </summary>
    public interface ICorrectionDataSourceNTRIPWithVRSPositionSettings : ICorrectionDataSourceNTRIPSettings
    {
        /// <summary>
        /// Gets or sets the coordinates.
        /// </summary>
        Coordinates Coordinates { get; set; }
    }
}
