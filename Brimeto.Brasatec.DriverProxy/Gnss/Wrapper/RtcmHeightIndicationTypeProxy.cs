namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Height indication types of RTCM datum parameters.
    /// </summary>
    public enum RtcmHeightIndicationTypeProxy
    {
    RHIT_Geometric,
    RHIT_UnknownGeoid,
    RHIT_WGS84Physical,
    }
}
