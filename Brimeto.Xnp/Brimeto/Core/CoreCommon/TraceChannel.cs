namespace Brimeto.Core.CoreCommon
{
    /// <summary>
    /// Values must stay distinct within uint; LoadTrace is 0x16, which is 22 decimal.
    /// </summary>
    internal enum TraceChannel : uint
    {
        TraceThroughPutTestSupervisor = 0x00000001,
        TestTrace = 0x00000002,
        TrafficLogTrace = 0x00000003,
        SupervisorTrace = 0x00000004,
        LoadTrace = 0x00000016,

        /// <summary>
        /// The hexadecimal values 0x3E9 to 0x3EB equal 1001 to 1003.
        /// </summary>
        TestTraceChannel1 = 0x000003E9, // 1001 RFC 1245 request free central channel
        TestTraceChannel2 = 0x000003EA, // 1002 RFC 1245 request free central channel
        XnpStack = 0x000003EB, // 1003 RFC 1245 request free central channel
    }
}
