using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A session that logs raw GNSS data.
    /// </summary>
    public interface ISurveyLogSession
    {
        /// <summary>
        /// Occurs when new log info is available.
        /// </summary>
        event EventHandler<LogInfoUpdateEventArgs> LogInfoUpdate;

        /// <summary>
        /// Gets the current log settings.
        /// </summary>
        /// <value>The current log settings.</value>
        LogSettings CurrentLogSettings { get; }

        /// <summary>
        /// Gets the type of the survey log session.
        /// </summary>
        SurveyLogSessionType SurveyLogSessionType { get; }

        /// <summary>
        /// Gets an object that contains all information about a log file for a survey session.
        /// </summary>
        /// <value>
        /// The object is indentified by <see cref="T:Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles.IReceiverFileInfo"/>
        /// </value>
        IReceiverFileInfo LogFileInfo { get; set; }

        /// <summary>
        /// Determines whether the specified session log parameter type is supported.
        /// </summary>
        /// <param name="logParameterType">Type of the log parameter.</param>
        /// <returns>
        ///   <c>true</c> if the specified session log parameter type is supported; otherwise, <c>false</c>.
        /// </returns>
        bool IsSupportedSessionLogParameterType(LogParameterType logParameterType);

        /// <summary>
        /// Creates the session log parameter.
        /// </summary>
        /// <typeparam name="TLogParameter">The expected type of the log parameter.</typeparam>
        /// <param name="logParameterType">Type of the log parameter.</param>
        /// <returns></returns>
        TLogParameter CreateSessionLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType) where TLogParameter : ILogParameter;

        /// <summary>
        /// Enumerates all supported session log paramter types.
        /// </summary>
        /// <returns></returns>
        IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes();
    }
}
