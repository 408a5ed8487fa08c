using System;
using System.Collections.Generic;
using System.Linq;
using CoreBrasatec = Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to control the total station instruments tracking mode.
    /// </summary>
    public interface IBrasatecTracking : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Event indicating that the tracking state changed.
        /// </summary>
        event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged;

        /// <summary>
        /// Gets the current tracking state.
        /// </summary>
        TrackingState TrackingState { get; }

        /// <summary>
        /// Event indicating new tracking observation data is available.
        /// </summary>
        event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations;

        /// <summary>
        /// Gets a list of supported <see cref="TrackingMode"/> types.
        /// </summary>
        /// <returns>Returns a list of supported <see cref="TrackingMode"/> types.</returns>
        IEnumerable<TrackingMode> ListSupportedTrackingModes();

        /// <summary>
        /// Checks if a tracking mode is supported.
        /// </summary>
        /// <param name="mode">The tracking mode to check.</param>
        /// <returns><c>true</c> if the instrument supports the mode; otherwise, <c>false</c>.</returns>
        bool IsSupported(TrackingMode mode);

        /// <summary>
        /// Checks if a tracking target type is supported.
        /// </summary>
        /// <param name="target">The target type that should be checked.</param>
        /// <returns><c>true</c> if the instrument supports the target type; otherwise, <c>false</c>.</returns>
        bool IsTargetSupported(ITarget target);

        /// <summary>
        /// Checks if a tracking target type is supported with a specific tracking mode.
        /// </summary>
        /// <param name="target">The target type that should be checked.</param>
        /// <param name="speed">The tracking mode that should be checked</param>
        /// <returns><c>true</c> if the instrument supports the target type; otherwise, <c>false</c>.</returns>
        bool IsTargetSupported(ITarget target, TrackingMode speed);

        /// <summary>
        /// Starts tracking on the total station instrument.
        /// </summary>
        void StartTracking();

        /// <summary>
        /// Starts tracking on the total station instrument and sets the tracking mode.
        /// </summary>
        /// <param name="mode">The tracking mode that should be set.</param>
        void StartTracking(TrackingMode mode);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to tart tracking.</returns>
        IAsyncResult BeginStartTracking(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to start tracking.</returns>
        IAsyncResult BeginStartTracking(AsyncCallback callback);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="mode">The tracking mode that should be set.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to start tracking.</returns>
        IAsyncResult BeginStartTracking(TrackingMode mode, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="mode">The tracking mode that should be set.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to start tracking.</returns>
        IAsyncResult BeginStartTracking(TrackingMode mode, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish starting tracking.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to start tracking.</param>
        void EndStartTracking(IAsyncResult asyncResult);

        /// <summary>
        /// Stop tracking.
        /// </summary>
        void StopTracking();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to stop tracking.</returns>
        IAsyncResult BeginStopTracking(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to stop tracking.</returns>
        IAsyncResult BeginStopTracking(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish stopping tracking.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to stop tracking.</param>
        void EndStopTracking(IAsyncResult asyncResult);
    }
}
