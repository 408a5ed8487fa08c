namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Status lights of the instrument; the names are those of StatusLightType, which StatusLightTypeMap pairs by name.
    /// </summary>
    public enum StatusLightTypeProxy
    {
        StatusLight,
        Laser,
        RedLaser,
        InternalLight,
        HandleLightLeftRight,
    }
}
