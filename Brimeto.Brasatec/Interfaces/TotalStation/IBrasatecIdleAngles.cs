using System;
using System.Linq;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to request and stream the instrument's idle angles.
    /// </summary>
    public interface IBrasatecIdleAngles : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Event indicating that the streaming state changed.
        /// </summary>
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// Gets the current streaming state.
        /// </summary>
        StreamingState CurrentStreamingState { get; }

        /// <summary>
        /// Event indicating that new idle angles are available.
        /// </summary>
        event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;

        /// <summary>
        /// Gets the instrument's current idle angles.
        /// </summary>
        /// <returns>The instrument's idle angles.</returns>
        CoreBrasatec.SphericalAngles GetIdleAngles();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call requesting the idle angles.</returns>
        IAsyncResult BeginGetIdleAngles(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call requesting the idle angles.</returns>
        IAsyncResult BeginGetIdleAngles(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish requesting the idle angles.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call requesting the idle angles.</param>
        /// <returns>The instrument's idle angles.</returns>
        CoreBrasatec.SphericalAngles EndGetIdleAngles(IAsyncResult asyncResult);

        /// <summary>
        /// Starts streaming the idle angles.
        /// </summary>
        void StartStreamingIdleAngles();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to start streaming the idle angles.</returns>
        IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to start streaming the idle angles.</returns>
        IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish starting the streaming of the idle angles.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to start streaming the idle angles.</param>
        void EndStartStreamingIdleAngles(IAsyncResult asyncResult);

        /// <summary>
        /// Stops streaming the idle angles.
        /// </summary>
        void StopStreamingIdleAngles();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to stop streaming the idle angles.</returns>
        IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to stop streaming the idle angles.</returns>
        IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish stopping the streaming of the idle angles.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to stop streaming the idle angles.</param>
        void EndStopStreamingIdleAngles(IAsyncResult asyncResult);
    }
}
