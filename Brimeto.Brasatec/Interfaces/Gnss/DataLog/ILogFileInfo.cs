using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A logging information item of type <see cref="LoggingInfoType.LogFileInfo"/>: the log file.
    /// </summary>
    public interface ILogFileInfo : ILogInfo
    {
        /// <summary>
        /// Gets the receiver file information.
        /// </summary>
        /// <value>The receiver file information.</value>
        IReceiverFileInfo ReceiverFileInfo { get; }
    }
}
