namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The information items about a logging session, looked up by their type.
    /// </summary>
    public interface ILogInfoContainer
    {
        /// <summary>
        /// Determines whether the <see cref="T:Brimeto.Brasatec.Interfaces.Gnss.DataLog.ILogInfoContainer"/> contains any log info of the specified type.
        /// </summary>
        /// <typeparam name="TLogInfo">The type of the log info.</typeparam>
        /// <param name="loggingInfoType">The logging info type.</param>
        /// <returns><c>true</c> if container has log info of type; otherwise <c>false</c>.</returns>
        bool HasLogInfo<TLogInfo>(LoggingInfoType<TLogInfo> loggingInfoType) where TLogInfo : ILogInfo;

        /// <summary>
        /// Gets the first log info of the specified type from the <see cref="T:Brimeto.Brasatec.Interfaces.Gnss.DataLog.ILogInfoContainer" />.
        /// </summary>
        /// <typeparam name="TLogInfo">The type of the log info.</typeparam>
        /// <param name="loggingInfoType">The logging info type.</param>
        /// <returns>The first log info of the type if present; otherwise the default value.</returns>
        TLogInfo GetLogInfo<TLogInfo>(LoggingInfoType<TLogInfo> loggingInfoType) where TLogInfo : ILogInfo;
    }
}
