namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.AvailableMemory"/>: the
    /// available memory.
    /// </summary>
    public interface IAvailableMemory : ILogInfo
    {
        /// <summary>
        /// Gets the available memory in bytes in the receiver.
        /// </summary>
        /// <value> The available memory in bytes.</value>
        ulong Bytes { get; }
    }
}
