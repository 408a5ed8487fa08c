namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    /// Track light states.
    /// </summary>
    public enum TrackLightState
    {
        /// <summary>
        /// Supported states are read from IBrasatecTrackLight.
        /// </summary>
        On,
        Off
    }
}
