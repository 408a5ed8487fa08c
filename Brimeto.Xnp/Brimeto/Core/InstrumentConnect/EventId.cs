namespace Brimeto.Core.InstrumentConnect
{
    /// <summary>
    /// Only a single event is defined.
    /// </summary>
    internal enum EventId : byte
    {
        // The event was renamed from UpdateComplete to PrepareComplete in version 12.0.0
        PrepareComplete = 1
    }
}
