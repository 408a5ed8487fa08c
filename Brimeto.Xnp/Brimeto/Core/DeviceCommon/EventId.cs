namespace Brimeto.Core.DeviceCommon
{
    internal enum EventId : byte
    {
        /// <summary>
        /// Bounce interval expired.
        /// The sent command counter contains the counter given by the client.
        /// The status field contains the requested bounce mode.
        /// </summary>
        BounceExpired = 0x01,

        /// <summary>
        /// The decimal values of these hexadecimal ids are noted inline.
        /// </summary>
        ServiceLogEntry = 0x02,

        /// <summary>
        /// Added to control stopping DisplayFinder%Lib 
        /// </summary>
        StreamWithData = 0xCB, // 203 decimal

        /// <summary>
        /// Shares the value 0xD8 with the StopCommand function id.
        /// </summary>
        StopCommandEvent = 0xD8 // 216
    }
}
