namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    ///     Provides methods to write log information to a log file.
    /// </summary>
    public interface IDeviceStdLog
    {
        /// <summary>
        ///     Writes the supplied error message to the log file.
        /// </summary>
        /// <param name="tag">Tag to be used.</param>
        /// <param name="msg">Message to be logged.</param>
        void WriteError(string tag, string msg);

        /// <summary>
        ///     Writes the supplied information message to the log file.
        /// </summary>
        /// <param name="tag">Tag to be used.</param>
        /// <param name="msg">Message to be logged.</param>
        void WriteInfo(string tag, string msg);

        /// <summary>
        ///     Writes the supplied debug message to the log file.
        /// </summary>
        /// <param name="tag">Tag to be used.</param>
        /// <param name="msg">Message to be logged.</param>
        void WriteDebug(string tag, string msg);

        /// <summary>
        ///     Writes the supplied warning message to the log file.
        /// </summary>
        /// <param name="tag">Tag to be used.</param>
        /// <param name="msg">Message to be logged.</param>
        void WriteWarning(string tag, string msg);
    }
}
