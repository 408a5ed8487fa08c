namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    ///  Denotes what streams of the trace file are written to. 
    ///  Requesting a trace file from the instrument will select the correct combination on that side, 
    ///  so by default "Both" is the appropriate setting in the client.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "Issue section 3.3.1 in FDD says zero value (None) is not valid.")]
    [System.Flags]
    internal enum TraceStream : byte
    {
        /// <summary>
        /// As flags, Both 3 equals Event 1 OR File 2.
        /// </summary>
        None = 0,
        Event = 1,
        File = 2,
        Both = 3
    }
}
