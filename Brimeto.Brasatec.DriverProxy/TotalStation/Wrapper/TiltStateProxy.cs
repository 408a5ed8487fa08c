namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// States of the tilt sensor.
    /// </summary>
    public enum TiltStateProxy
    {
        TS_Checking,
        TS_Error,
        TS_NoTilt,
        TS_Ok,
        TS_OutsideCompensationRange,
    }
}
