using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Class LogFileInfo
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles.IReceiverFileInfo" />
    public class LogFileInfo : ILogFileInfo
    {
        /// <summary>
        /// Gets the receiver file information.
        /// </summary>
        /// <value>The receiver file information.</value>
        public IReceiverFileInfo ReceiverFileInfo { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.LogFileInfo; } }


        /// <summary>
        /// Initializes a new instance of the <see cref="LogFileInfo"/> class.
        /// </summary>
        /// <param name="receiverFileInfo">The receiver file information.</param>
        public LogFileInfo(IReceiverFileInfo receiverFileInfo)
        {
            // The receiver file info is wrapped as given; it may be null if the caller passes
            // null.
            ReceiverFileInfo = receiverFileInfo;
        }
    }
}
