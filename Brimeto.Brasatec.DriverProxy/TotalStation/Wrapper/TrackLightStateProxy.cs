namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// States of the track light.
    /// </summary>
    public enum TrackLightStateProxy
    {
    }
}
