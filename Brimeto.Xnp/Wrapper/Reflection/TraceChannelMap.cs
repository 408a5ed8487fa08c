/*
 * Maps a trace channel id, a 32-bit unsigned integer, to that channel's info.
 */
namespace Brimeto.Xnp.Wrapper.Reflection
{
    using System;
    using System.Collections.Generic;
    using TraceChannelID = System.UInt32;

    internal class TraceChannelMap : Dictionary<TraceChannelID, TraceChannelInfo>
    {
    }
}
