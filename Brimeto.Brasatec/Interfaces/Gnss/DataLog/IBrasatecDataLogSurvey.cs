using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The BRASATEC interface that logs raw GNSS data to the receiver.
    /// </summary>
    public interface IBrasatecDataLogSurvey : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Gets or sets the currently running survey log session.
        /// </summary>
        /// <value>The currently running survey log session.</value>
        ISurveyLogSession RunningSurveyLogSession { get; set; }

        /// <summary>
        /// Gets or sets the current log settings.
        /// </summary>
        /// <value>The current log settings.</value>
        LogSettings CurrentLogSettings { get; set; }

        /// <summary>
        /// Gets the log interval in seconds.
        /// </summary>
        /// <value>The log interval in seconds.</value>
        double LogInterval { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is logging active.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is logging active; otherwise, <c>false</c>.
        /// </value>
        bool IsLoggingActive { get; }

        /// <summary>
        /// Gets the current survey motion state.
        /// </summary>
        /// <value>The current survey motion state.</value>
        SurveyMotionState CurrentSurveyMotionState { get; }

        /// <summary>
        /// Starts the survey with the specified log settings.
        /// </summary>
        /// <param name="logSettings">The log settings.</param>
        /// <returns></returns>
        ISurveyLogSession StartSurvey(LogSettings logSettings);

        /// <summary>
        /// Ends the survey.
        /// </summary>
        void EndSurvey();

        /// <summary>
        /// Enumerates all supported session types.
        /// </summary>
        /// <returns></returns>
        IEnumerable<SurveyLogSessionType> ListSupportedSessionTypes();

        /// <summary>
        /// Enumerates all supported survey log parameters.
        /// </summary>
        /// <param name="surveyLogSessionType">Type of the log session.</param>
        /// <returns></returns>
        IEnumerable<LogParameterType> ListSupportedSurveyLogParameters(SurveyLogSessionType surveyLogSessionType);

        /// <summary>
        /// Begins the start survey.
        /// </summary>
        /// <param name="logSettings">The log settings.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        IAsyncResult BeginStartSurvey(LogSettings logSettings, AsyncCallback callback, object state);

        /// <summary>
        /// Begins the start survey.
        /// </summary>
        /// <param name="logSettings">The log settings.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        IAsyncResult BeginStartSurvey(LogSettings logSettings, AsyncCallback callback);

        /// <summary>
        /// Ends the start survey.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        /// <returns></returns>
        ISurveyLogSession EndStartSurvey(IAsyncResult asyncResult);

        /// <summary>
        /// Begins the end survey.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        IAsyncResult BeginEndSurvey(AsyncCallback callback, object state);

        /// <summary>
        /// Begins the end survey.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        IAsyncResult BeginEndSurvey(AsyncCallback callback);

        /// <summary>
        /// Ends the end survey.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        void EndEndSurvey(IAsyncResult asyncResult);

        /// <summary>
        /// Determines whether the specified session log parameter type is supported.
        /// </summary>
        /// <param name="surveyLogSessionType">Type of the survey log session.</param>
        /// <returns>
        ///   <c>true</c> if the specified survey log session type is supported; otherwise, <c>false</c>.
        /// </returns>
        bool IsSupported(SurveyLogSessionType surveyLogSessionType);

        /// <summary>
        /// Determines whether the specified session log parameter type is supported.
        /// </summary>
        /// <param name="surveyLogSessionType">Type of the survey log session.</param>
        /// <param name="logParameterType">Type of the log parameter.</param>
        /// <returns>
        ///   <c>true</c> if the specified survey log session type is supported; otherwise, <c>false</c>.
        /// </returns>
        bool IsSupported(SurveyLogSessionType surveyLogSessionType, LogParameterType logParameterType);

        /// <summary>
        /// Creates the log parameter.
        /// </summary>
        /// <typeparam name="TLogParameter">The expected type of the log parameter.</typeparam>
        /// <param name="logParameterType">Type of the log parameter.</param>
        /// <returns></returns>
        TLogParameter CreateLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType) where TLogParameter : ILogParameter;
    }
}
