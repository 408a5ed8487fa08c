namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Computation indicators of RTCM datum parameters; the names are those of RtcmDatumCalculationType, which RtcmDatumCalculationMap pairs by name.
    /// </summary>
    public enum RtcmDatumCalculationTypeProxy
    {
    }
}
