using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Tilt
{
    /// <summary>
    /// The BRASATEC interface that provides and streams the tilt of the sensor.
    /// </summary>
    public interface IBrasatecTilt : IBrasatecInterface
    {
        /// <summary>
        /// Event raised when the streaming state changed.
        /// </summary>
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// Event raised when the tilt state changed.
        /// </summary>
        event EventHandler<TiltStateChangedEventArgs> TiltStateChanged;

        /// <summary>
        /// Event raised when a new tilt is streamed.
        /// </summary>
        event EventHandler<TiltChangedEventArgs> TiltChanged;

        /// <summary>
        /// Gets the streaming state of the tilt values.
        /// </summary>
        StreamingState StreamingState { get; }

        /// <summary>
        /// Gets the tilt of the sensor.
        /// </summary>
        /// <returns>The tilt.</returns>
        LevelTilt GetTilt();

        /// <summary>
        /// Starts streaming the tilt values.
        /// </summary>
        void StartStreamingTiltValues();

        /// <summary>
        /// Stops streaming the tilt values.
        /// </summary>
        void StopStreamingTiltValues();

        /// <summary>
        /// Lists the tilt states the sensor reports.
        /// </summary>
        /// <returns>The supported tilt states.</returns>
        IEnumerable<TiltState> ListSupportedTiltStates();

        /// <summary>
        /// Determines whether the sensor reports the tilt state.
        /// </summary>
        /// <param name="tiltState">The tilt state.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(TiltState tiltState);

        /// <summary>
        /// Starts asynchronously the GetTilt operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetTilt(AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the GetTilt operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetTilt(AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the GetTilt operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginGetTilt.</param>
        /// <returns>The tilt.</returns>
        LevelTilt EndGetTilt(IAsyncResult asyncResult);

        /// <summary>
        /// Starts asynchronously the StartStreamingTiltValues operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the StartStreamingTiltValues operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the StartStreamingTiltValues operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginStartStreamingTiltValues.</param>
        void EndStartStreamingTiltValues(IAsyncResult asyncResult);

        /// <summary>
        /// Starts asynchronously the StopStreamingTiltValues operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the StopStreamingTiltValues operation.
        /// </summary>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the StopStreamingTiltValues operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginStopStreamingTiltValues.</param>
        void EndStopStreamingTiltValues(IAsyncResult asyncResult);
    }
}
