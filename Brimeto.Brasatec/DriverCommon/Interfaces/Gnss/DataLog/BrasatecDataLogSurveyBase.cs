namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Brasatec.Interfaces.Gnss;
    using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

    using System;
    
    /// <summary>
    /// Abstract generic base class for data log Survey
    /// </summary>
    /// <remarks>
    /// <b>Remarks for Step 3:</b>
    /// Please add an attribute of your interface and of your implementation
    /// Attribute is named: <see cref="AssemblyInfo.AssemblyVersionAttribute"/>
    /// Example see BrasatecDataLogSurvey.cs or BrasatecAntenna.cs
    /// </remarks>
    public abstract class BrasatecDataLogSurveyBase : IBrasatecDataLogSurvey
    {
        /// <summary>
        /// Gets or sets the currently running survey log session.
        /// </summary>
        /// <value>The currently running survey log session.</value>
        public abstract ISurveyLogSession RunningSurveyLogSession { get; set; }
        /// <summary>
        /// Gets or sets the current log settings.
        /// </summary>
        /// <value>The current log settings.</value>
        public abstract LogSettings CurrentLogSettings { get; set; }
        /// <summary>
        /// Gets the log interval in seconds.
        /// </summary>
        /// <value>The log interval in seconds.</value>
        public abstract double LogInterval
        {
            // The setter is protected, so only the driver updates the interval; callers read it
            // and change it through log settings.
            get;
            protected set;
        }
        /// <summary>
        /// Gets a value indicating whether this instance is logging active.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is logging active; otherwise, <c>false</c>.
        /// </value>
        public abstract bool IsLoggingActive
        {
            get;
            protected set;
        }
        /// <summary>
        /// Gets the current survey motion state.
        /// </summary>
        /// <value>The current survey motion state.</value>
        public abstract SurveyMotionState CurrentSurveyMotionState
        {
            get;
            protected set;
        }
        /// <summary>
        /// Starts the survey with the specified log settings.
        /// </summary>
        /// <param name="logSettings">The log settings.</param>
        /// <returns></returns>
        public abstract ISurveyLogSession StartSurvey(LogSettings logSettings);
        /// <summary>
        /// Ends the survey.
        /// </summary>
        public abstract void EndSurvey();
        /// <summary>
        /// Enumerates all supported session types.
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerable<SurveyLogSessionType> ListSupportedSessionTypes();
        /// <summary>
        /// Enumerates all supported survey log parameters.
        /// </summary>
        /// <param name="surveyLogSessionType">Type of the log session.</param>
        /// <returns></returns>
        public abstract IEnumerable<LogParameterType> ListSupportedSurveyLogParameters(SurveyLogSessionType surveyLogSessionType);
        /// <summary>
        /// Begins the start survey.
        /// </summary>
        /// <param name="logSettings">The log settings.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStartSurvey(LogSettings logSettings, AsyncCallback callback, object state)
        {
            // Runs StartSurvey through AsyncHelper, and the result comes back through
            // EndStartSurvey with the same IAsyncResult.
            return AsyncHelper.BeginMethod(StartSurvey, logSettings, callback, state);
        }
        /// <summary>
        /// Begins the start survey.
        /// </summary>
        /// <param name="logSettings">The log settings.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStartSurvey(LogSettings logSettings, AsyncCallback callback)
        {
            // Passes a null state object, so the callback sees null in AsyncState.
            return this.BeginStartSurvey(logSettings, callback, null);
        }
        /// <summary>
        /// Ends the start survey.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        /// <returns></returns>
        public virtual ISurveyLogSession EndStartSurvey(IAsyncResult asyncResult)
        {
            // Must receive the IAsyncResult returned by BeginStartSurvey; the session type
            // requested here has to match the one StartSurvey returns.
            return AsyncHelper.EndMethod<ISurveyLogSession>(asyncResult);
        }
        /// <summary>
        /// Begins the end survey.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginEndSurvey(AsyncCallback callback, object state)
        {
            // Same pattern as BeginStartSurvey, but EndSurvey returns nothing, so the non-generic
            // EndMethod completes it.
            return AsyncHelper.BeginMethod(EndSurvey, callback, state);
        }
        /// <summary>
        /// Begins the end survey.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginEndSurvey(AsyncCallback callback)
        {
            return this.BeginEndSurvey(callback, null);
        }
        /// <summary>
        /// Ends the end survey.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndEndSurvey(IAsyncResult asyncResult)
        {
            // Call once per BeginEndSurvey to complete the call and receive any result it
            // produced.
            AsyncHelper.EndMethod(asyncResult);
        }
        /// <summary>
        /// Determines whether the specified session log parameter type is supported.
        /// </summary>
        /// <param name="surveyLogSessionType">Type of the survey log session.</param>
        /// <returns>
        ///   <c>true</c> if the specified survey log session type is supported; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsSupported(SurveyLogSessionType surveyLogSessionType)
        {
            // Enumerates the full list on each call; a driver that builds the list lazily pays
            // that cost every time.
            return this.ListSupportedSessionTypes().Contains(surveyLogSessionType);
        }
        /// <summary>
        /// Determines whether the specified session log parameter type is supported.
        /// </summary>
        /// <param name="surveyLogSessionType">Type of the survey log session.</param>
        /// <param name="logParameterType">Type of the log parameter.</param>
        /// <returns>
        ///   <c>true</c> if the specified survey log session type is supported; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsSupported(SurveyLogSessionType surveyLogSessionType, LogParameterType logParameterType)
        {
            // Support is checked per session type, so a parameter may be supported for one session
            // type and not for another.
            return this.ListSupportedSurveyLogParameters(surveyLogSessionType).Contains(logParameterType);
        }
        /// <summary>
        /// Creates the log parameter.
        /// </summary>
        /// <typeparam name="TLogParameter">The expected type of the log parameter.</typeparam>
        /// <param name="logParameterType">Type of the log parameter.</param>
        /// <returns></returns>
        public virtual TLogParameter CreateLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType)
            where TLogParameter : ILogParameter 
        {
			// The match uses the runtime type of the LogParameterType descriptor, not its
			// identity. Two descriptors that share a generic type would take the same branch.
			if (logParameterType.GetType() == LogParameterType.LogAntennaHeight.GetType())
			{
				// The double cast through ILogParameter is needed because a concrete class cannot
				// be cast straight to a generic type parameter.
				return (TLogParameter)(ILogParameter)new LogAntennaHeightParameter();
			}
			else if (logParameterType.GetType() == LogParameterType.LogDuration.GetType())
			{
				return (TLogParameter)(ILogParameter)new LogDurationParameter();
			}
			else if (logParameterType.GetType() == LogParameterType.LogPointCode.GetType())
			{
				return (TLogParameter)(ILogParameter)new LogPointCodeParameter();
			}
			else if (logParameterType.GetType() == LogParameterType.LogPointName.GetType())
			{
				return (TLogParameter)(ILogParameter)new LogPointNameParameter();
			}
			else if (logParameterType.GetType() == LogParameterType.LogInterval.GetType())
			{
				return (TLogParameter)(ILogParameter)new LogIntervalParameter();
			}
			else if (logParameterType.GetType() == LogParameterType.LogStartTime.GetType())
			{
				return (TLogParameter)(ILogParameter)new LogStartTimeParameter();
			}
			else if (logParameterType.GetType() == LogParameterType.LogFastStaticTime.GetType())
			{
				return (TLogParameter)(ILogParameter)new LogFastStaticTimeParameter();
			}
			else if (logParameterType.GetType() == LogParameterType.LogDiagnostic.GetType())
			{
				// Diagnostic parameters start with both flags false and the number 60; the other
				// parameters use their parameterless constructors.
				return(TLogParameter)(ILogParameter)new LogDiagnosticParameter(
                    false, false, 60);
			}
			// For an unmatched type this returns null, because TLogParameter is an
			// interface-constrained type; callers must check for it.
			return default(TLogParameter);
        }
        #region IBrasatecInterface Members
        /// <summary>
        /// Gets type of the BRASATEC interface.
        /// </summary>
        /// <value></value>
        public InterfaceType InterfaceType
        {
            get
            {
                // Fixed identifier that marks this class as the data log survey interface.
                return InterfaceTypeGnss.DataLogSurvey;
            }
        }
        #endregion
    }
}
