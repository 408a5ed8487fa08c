using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a static epochs count.
    /// </summary>
    public class LogStaticEpochs : ILogStaticEpochs
    {
        /// <summary>
        /// Gets the amount of epochs.
        /// </summary>
        /// <value>The amount of epochs.</value>
        public uint Epochs { get; private set; }

        /// <summary>
        /// Gets the type of the logging info.
        /// </summary>
        /// <value>The type of the logging info.</value>
        public LoggingInfoType LoggingInfoType { get { return LoggingInfoType.StaticEpochs; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogStaticEpochs"/> class.
        /// </summary>
        /// <param name="epochs">The amount of epochs.</param>
        public LogStaticEpochs(uint epochs)
        {
            // Counts epochs, not seconds; as a uint it can never be negative.
            Epochs = epochs;
        }
    }
}
