using System;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Represents a base fast static survey log session object.
    /// </summary>
    public abstract class FastStaticSurveyLogSessionBase : SurveyLogSessionBase, IFastStaticSurveyLogSession
    {
        /// <summary>
        /// Holds the current log settings.
        /// </summary>
        private LogSettings currentLogSettings;
        /// <summary>
        /// This member overrides <see cref="ISurveyLogSession.CurrentLogSettings" />.
        /// </summary>
        public override LogSettings CurrentLogSettings
        {
            // The session keeps whatever instance a subclass assigns here; callers that mutate the
            // returned settings change the session's own copy, since no copy is made.
            get { return currentLogSettings; }
            // Only this class and subclasses can replace the settings, so outside code sees them
            // as read-only through this property.
            protected set { currentLogSettings = value; }
        }

        /// <summary>
        /// An private field member to hold the fast static survey session finalization information.
        /// </summary>
        private IReceiverFileInfo fastStaticFileInfo;
        /// <summary>
        /// This member overrides <see cref="ISurveyLogSession.LogFileInfo" />.
        /// </summary>
        public override IReceiverFileInfo LogFileInfo
        {
            // Holds the finalization info of the fast static session; it stays null until someone
            // assigns it.
            get { return this.fastStaticFileInfo; }
            // The setter is public, so any caller may replace or clear the file info at any time;
            // readers must allow for null.
            set { this.fastStaticFileInfo = value; }
        }

        /// <summary>
        /// Begins a call to <see cref="StartMeasurement"/>.
        /// </summary>
        /// <param name="measureLogSettings">The measure <see cref="LogSettings">log settings</see> for measurement starting.</param>
        /// <param name="callback">Specifies the delegate that is called 
        /// when the asynchronous operation completes.</param>
        /// <param name="state">Message to be passed in BeginOperation and retrieved later by using IAsyncResult.AsyncState property</param>
        /// <returns>
        /// An <see cref="IAsyncResult" /> object returned when the operation started
        /// </returns>
        public virtual IAsyncResult BeginStartMeasurement(LogSettings measureLogSettings, AsyncCallback callback, object state)
        {
            // The work runs through the abstract StartMeasurement, so the subclass's override is
            // what actually runs asynchronously; the settings object is passed on unchanged.
            return AsyncHelper.BeginMethod<LogSettings>(StartMeasurement, measureLogSettings, callback, state);
        }
        /// <summary>
        /// Begins a call to <see cref="StartMeasurement"/>.
        /// </summary>
        /// <param name="measureLogSettings">The measure <see cref="LogSettings">log settings</see> for measurement starting.</param>
        /// <param name="callback">Specifies the delegate that is called when the asynchronous operation completes.</param>
        /// <returns>
        /// An <see cref="IAsyncResult" /> object returned when the operation started
        /// </returns>
        public virtual IAsyncResult BeginStartMeasurement(LogSettings measureLogSettings, AsyncCallback callback)
        {
            // A null state means IAsyncResult.AsyncState will be null for callers of this
            // overload.
            return BeginStartMeasurement(measureLogSettings, callback, null);
        }
        /// <summary>
        /// Waits for pending asynchronous <see cref="StartMeasurement"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        public virtual void EndStartMeasurement(IAsyncResult asyncResult)
        {
            // Must be given the IAsyncResult returned by BeginStartMeasurement; an exception
            // thrown by StartMeasurement comes back to the caller here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins a call to <see cref="CancelMeasurement"/>.
        /// </summary>
        /// <param name="measureLogSettings">The measure <see cref="LogSettings" /> for <see cref="CancelMeasurement"/>.</param>
        /// <param name="callback">Specifies the delegate that is called 
        /// when the asynchronous operation completes.</param>
        /// <param name="state">Message to be passed in BeginOperation and retrieved later by using IAsyncResult.AsyncState property</param>
        /// <returns>
        /// An <see cref="IAsyncResult" /> object returned when the operation started
        /// </returns>
        public virtual IAsyncResult BeginCancelMeasurement(LogSettings measureLogSettings, AsyncCallback callback, object state)
        {
            // Routes to the subclass's CancelMeasurement with the same settings object, following
            // the same pattern as start.
            return AsyncHelper.BeginMethod<LogSettings>(CancelMeasurement, measureLogSettings, callback, state);
        }
        /// <summary>
        /// Begins a call to <see cref="CancelMeasurement"/>.
        /// </summary>
        /// <param name="measureLogSettings">The measure <see cref="LogSettings" /> for <see cref="CancelMeasurement"/>.</param>
        /// <param name="callback">Specifies the delegate that is called when the asynchronous operation completes.</param>
        /// <returns>
        /// An <see cref="IAsyncResult" /> object returned when the operation started
        /// </returns>
        public virtual IAsyncResult BeginCancelMeasurement(LogSettings measureLogSettings, AsyncCallback callback)
        {
            // Shorthand for the three-argument overload with no state object.
            return BeginCancelMeasurement(measureLogSettings, callback, null);
        }
        /// <summary>
        /// Waits for pending asynchronous <see cref="CancelMeasurement"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        public virtual void EndCancelMeasurement(IAsyncResult asyncResult)
        {
            // Pair this with the result from BeginCancelMeasurement, not with a result from
            // another Begin call.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins a call to <see cref="StoreMeasurement"/>.
        /// </summary>
        /// <param name="measureLogSettings">The measure <see cref="LogSettings">log settings</see> for <see cref="StoreMeasurement"/>.</param>
        /// <param name="callback">Specifies the delegate that is called 
        /// when the asynchronous operation completes.</param>
        /// <param name="state">Message to be passed in BeginOperation and retrieved later by using IAsyncResult.AsyncState property</param>
        /// <returns>
        /// An <see cref="IAsyncResult" /> object returned when the operation started
        /// </returns>
        public virtual IAsyncResult BeginStoreMeasurement(LogSettings measureLogSettings, AsyncCallback callback, object state)
        {
            // Routes to the subclass's StoreMeasurement on the asynchronous helper, passing the
            // settings through unchanged.
            return AsyncHelper.BeginMethod<LogSettings>(StoreMeasurement, measureLogSettings, callback, state);
        }
        /// <summary>
        /// Begins a call to <see cref="StoreMeasurement"/>.
        /// </summary>
        /// <param name="measureLogSettings">The measure <see cref="LogSettings">log settings</see> for <see cref="StoreMeasurement"/>.</param>
        /// <param name="callback">Specifies the delegate that is called when the asynchronous operation completes.</param>
        /// <returns>
        /// An <see cref="IAsyncResult" /> object returned when the operation started
        /// </returns>
        public virtual IAsyncResult BeginStoreMeasurement(LogSettings measureLogSettings, AsyncCallback callback)
        {
            // Shorthand for the three-argument overload; AsyncState will be null.
            return BeginStoreMeasurement(measureLogSettings, callback, null);
        }
        /// <summary>
        /// Waits for pending asynchronous <see cref="StoreMeasurement"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        public virtual void EndStoreMeasurement(IAsyncResult asyncResult)
        {
            // Pair this with the result from BeginStoreMeasurement so that the outcome of
            // StoreMeasurement is observed.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// This member overrides <see cref="ISurveyLogSession.SurveyLogSessionType"/>.
        /// </summary>
        /// <returns>returns <see cref="SurveyLogSessionType.FastStatic"/></returns>
        /// <seealso cref="SurveyLogSessionType.FastStatic" />
        public override SurveyLogSessionType SurveyLogSessionType
        {
            // Fixed for every subclass, so code that branches on the session type can rely on this
            // value for any derived session.
            get { return SurveyLogSessionType.FastStatic; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FastStaticSurveyLogSessionBase" /> class.
        /// </summary>
        protected FastStaticSurveyLogSessionBase()
        {
        }

        /// <summary>
        /// The subclass does the receiver work; every Begin and End pair above depends on these
        /// three overrides.
        /// </summary>
        public abstract void StartMeasurement(LogSettings measureLogSettings);
        public abstract void CancelMeasurement(LogSettings measureLogSettings);
        public abstract void StoreMeasurement(LogSettings measureLogSettings);
    }
}
