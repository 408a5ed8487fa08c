using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A fast static logging session of several measurements.
    /// </summary>
    public interface IFastStaticSurveyLogSession : ISurveyLogSession
    {
        /// <summary>
        /// Begins an asynchronous call of StartMeasurement.
        /// </summary>
        /// <param name="measureLogSettings">The measure log settings.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartMeasurement(LogSettings measureLogSettings, AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of StartMeasurement.
        /// </summary>
        /// <param name="measureLogSettings">The measure log settings.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartMeasurement(LogSettings measureLogSettings, AsyncCallback callback);

        /// <summary>
        /// Waits for pending asynchronous <see cref="StartMeasurement"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        void EndStartMeasurement(IAsyncResult asyncResult);

        /// <summary>
        /// Begins an asynchronous call of CancelMeasurement.
        /// </summary>
        /// <param name="measureLogSettings">The measure log settings.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginCancelMeasurement(LogSettings measureLogSettings, AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of CancelMeasurement.
        /// </summary>
        /// <param name="measureLogSettings">The measure log settings.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginCancelMeasurement(LogSettings measureLogSettings, AsyncCallback callback);

        /// <summary>
        /// Waits for pending asynchronous <see cref="CancelMeasurement"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        void EndCancelMeasurement(IAsyncResult asyncResult);

        /// <summary>
        /// Begins an asynchronous call of StoreMeasurement.
        /// </summary>
        /// <param name="measureLogSettings">The measure log settings.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStoreMeasurement(LogSettings measureLogSettings, AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of StoreMeasurement.
        /// </summary>
        /// <param name="measureLogSettings">The measure log settings.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStoreMeasurement(LogSettings measureLogSettings, AsyncCallback callback);

        /// <summary>
        /// Waits for pending asynchronous <see cref="StoreMeasurement"/> to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        void EndStoreMeasurement(IAsyncResult asyncResult);

        /// <summary>
        /// Starts the measurement.
        /// </summary>
        /// <param name="measureLogSettings">The measure log settings.</param>
        void StartMeasurement(LogSettings measureLogSettings);

        /// <summary>
        /// Cancels the measurement.
        /// </summary>
        /// <param name="measureLogSettings">The measure log settings.</param>
        void CancelMeasurement(LogSettings measureLogSettings);

        /// <summary>
        /// Stores the measurement.
        /// </summary>
        /// <param name="measureLogSettings">The measure log settings.</param>
        void StoreMeasurement(LogSettings measureLogSettings);
    }
}
