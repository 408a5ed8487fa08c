namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Check id modes of a MultiTrack target.
    /// </summary>
    public enum BrimetoMultiTrackCheckIdModeProxy
    {
        TMTCIM_Active,
        TMTCIM_SemiActive,
    }
}
