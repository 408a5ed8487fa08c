namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// How the datum transformation received in RTCM messages is computed.
    /// </summary>
    public enum RtcmDatumCalculationType
    {
    }
}
