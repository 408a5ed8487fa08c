namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
    using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

    /// <summary>
    /// Abstract generic base class for survey log sessions
    /// </summary>
    public abstract class SurveyLogSessionBase : ISurveyLogSession
    {
        /// <summary>
        /// Occurs when new log info is available.
        /// </summary>
        public virtual event EventHandler<LogInfoUpdateEventArgs> LogInfoUpdate;

        /// <summary>
        /// Gets the current log settings.
        /// </summary>
        /// <value>The current log settings.</value>
        public abstract LogSettings CurrentLogSettings { get; protected set; }

        /// <summary>
        /// Gets the type of the survey log session.
        /// </summary>
        public abstract SurveyLogSessionType SurveyLogSessionType { get; }

        /// <summary>
        /// Gets an object that contains all information about a log file for a survey session.
        /// </summary>
        /// <value>
        /// The object is indentified by <see cref="T:Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles.IReceiverFileInfo"/>
        /// </value>
        public abstract IReceiverFileInfo LogFileInfo
        {
            // Abstract with a public setter, so a derived session decides whether the file info
            // can be replaced during the session.
            get;
            set;
        }

        /// <summary>
        /// Determines whether the specified session log parameter type is supported.
        /// </summary>
        /// <param name="logParameterType">Type of the log parameter.</param>
        /// <returns>
        ///   <c>true</c> if the specified session log parameter type is supported; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsSupportedSessionLogParameterType(LogParameterType logParameterType)
        {
            // Linear search over the enumerated list; the result follows whatever the derived
            // class returns.
            return this.ListSupportedSessionLogParameterTypes().Contains(logParameterType);
        }

        /// <summary>
        /// Creates the session log parameter.
        /// </summary>
        /// <typeparam name="TLogParameter">The expected type of the log parameter.</typeparam>
        /// <param name="logParameterType">Type of the log parameter.</param>
        /// <returns></returns>
        public abstract TLogParameter CreateSessionLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType)
            where TLogParameter : ILogParameter;

        /// <summary>
        /// Enumerates all supported session log paramter types.
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes();

        /// <summary>
        /// Raises the <see cref="LogInfoUpdate"/> event.
        /// </summary>
        /// <param name="logInfoContainer">The log info container.</param>
        public void OnLogInfoUpdate(LogInfoContainer logInfoContainer)
        {
            // Copying the event to a local first stops a handler that unsubscribes on another
            // thread from causing a null call between the check and the call.
            EventHandler<LogInfoUpdateEventArgs> handler = LogInfoUpdate;
            if (handler != null)
            {
                // Handlers run synchronously on the caller's thread, and an exception from a
                // handler reaches the caller.
                handler(this, new LogInfoUpdateEventArgs(logInfoContainer));
            }
        }
    }
}
