using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a container class managing a list of logInfos.
    /// </summary>
    public class LogInfoContainer : ILogInfoContainer
    {
        /// <summary>
        /// This is a live sequence, not a copy. Each query enumerates it again, so a lazy source is
        /// re-evaluated and later changes to a backing list show through.
        /// </summary>
        private readonly IEnumerable<ILogInfo> logInfos;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogInfoContainer"/> class.
        /// </summary>
        /// <param name="logInfos">The log infos.</param>
        public LogInfoContainer(IEnumerable<ILogInfo> logInfos)
        {
            // A null sequence is not rejected here; the queries below would then throw
            // ArgumentNullException.
            this.logInfos = logInfos;
        }

        /// <summary>
        /// Determines whether the <see cref="T:Brimeto.Brasatec.Interfaces.Gnss.DataLog.ILogInfoContainer"/> contains any log info of the specified type.
        /// </summary>
        /// <typeparam name="TLogInfo">The type of the log info.</typeparam>
        /// <param name="loggingInfoType">The logging info type.</param>
        /// <returns><c>true</c> if container has log info of type; otherwise <c>false</c>.</returns>
        public bool HasLogInfo<TLogInfo>(LoggingInfoType<TLogInfo> loggingInfoType) where TLogInfo : ILogInfo
        {
            // The match is made on the CLR type only, so loggingInfoType serves just to infer
            // TLogInfo and its value is never read. Null entries never match.
            return logInfos.OfType<TLogInfo>().Any();
        }

        /// <summary>
        /// Gets the first log info of the specified type from the <see cref="T:Brimeto.Brasatec.Interfaces.Gnss.DataLog.ILogInfoContainer" />.
        /// </summary>
        /// <typeparam name="TLogInfo">The type of the log info.</typeparam>
        /// <param name="loggingInfoType">The logging info type.</param>
        /// <returns>The first log info of the type if present; otherwise the default value.</returns>
        public TLogInfo GetLogInfo<TLogInfo>(LoggingInfoType<TLogInfo> loggingInfoType) where TLogInfo : ILogInfo
        {
            // Returns at the first element of the requested type, so with duplicates the earliest
            // in sequence order wins and the rest are never seen.
            foreach (var logInfo in logInfos.OfType<TLogInfo>())
            {
                return logInfo;
            }
            // Reached when no element matches, including when the sequence is empty; for interface
            // types this default is null.
            return default(TLogInfo);
        }
    }
}
