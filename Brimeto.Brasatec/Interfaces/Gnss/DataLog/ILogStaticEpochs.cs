namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.StaticEpochs"/>: the number of
    /// static epochs.
    /// </summary>
    public interface ILogStaticEpochs : ILogInfo
    {
        /// <summary>
        /// Gets the amount of epochs.
        /// </summary>
        /// <value>The amount of epochs.</value>
        uint Epochs { get; }
    }
}
