namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

    /// <summary>
    /// The class AvailableMemory represens the available memory in the receiver in bytes.
    /// </summary>
    public class AvailableMemory : IAvailableMemory
    {
        #region Constructors and Destructor

        /// <summary>
        /// Initializes a new instance of the AvailableMemory class.
        /// </summary>
        /// <param name="bytes">The available memory in bytes.</param>
        public AvailableMemory(ulong bytes)
        {
            // Zero is accepted and means no memory is free; the value is fixed after construction
            // because the setter is private.
            this.Bytes = bytes;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the available memory in bytes in the receiver.
        /// </summary>
        /// <value> The available memory in bytes.</value>
        public ulong Bytes { get; private set; }

        #endregion

        /// <summary>
        /// Gets the representing type of this class.
        /// </summary>
        /// <value>Returns the type of the ILogInfo.</value>
        public LoggingInfoType LoggingInfoType
        {
            // Constant tag that lets consumers of the log info identify this object as an
            // available memory report without a type check.
            get { return LoggingInfoType.AvailableMemory; }
        }
    }
}
