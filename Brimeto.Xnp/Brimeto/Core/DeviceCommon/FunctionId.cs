/*
 * Byte function identifiers for the device-common interface: service-log and status calls use 1 to
 * 5, bounce, streaming and stop use 0xD2 to 0xD9, and trace functions use 0xDA to 0xDE plus 0xED.
 */
namespace Brimeto.Core.DeviceCommon
{
    internal enum FunctionId : byte
    {
        SetClientBounceMode = 1,
        SendServiceLogEntries = 2,
        ClearServiceLogEntries = 3,
        WriteServiceLogEntry = 4,
        QueryRequestStatus = 5,

        Bounce = 0xD2, // 210

        /// <summary>
        /// Added to control stopping DisplayFinder%Lib 
        /// </summary>
        StartStreamWithData = 0xD3, // 211
        StopStreamWithData = 0xD4,  // 212
        /// <summary>
        /// Shares the value 0xD8 with EventId.StopCommandEvent in this namespace.
        /// </summary>
        StopCommand = 0xD8, // 216
        Stop = 0xD9,    // 217

        ReadTraceSettings = 0xDC, // 220
        TraceMaskBitInformation = 0xED, // 237
        SendLocallyStoredTrace = 0xDA, // 218 
        ClearLocallyStoredTrace = 0xDB, // 219
        StoreTraceStartSettings = 0xDD, // 221
        ClearStoredTraceSettings = 0xDE, // 222
    }
}
