namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Events of the supervisor interface, as their Id constants in ServerEvents.cs.
    /// </summary>
    internal enum EventId : byte
    {
        Network = 3,
        Server = 4,
        StateChange = 5,
        Session = 6,
        DeviceStateChange = 7
    }
}
