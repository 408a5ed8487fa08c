using System;
using System.Collections.Generic;
using System.Linq;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    /// Interface contains all of the track light limitations in the BRASATEC.
    /// </summary>
    public interface IBrasatecTrackLight : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Gets a list of supported track light states.
        /// </summary>
        /// <returns>Returns a list of supported track light states.</returns>
        IEnumerable<TrackLightState> ListSupportedTrackLightStates();

        /// <summary>
        /// Checks if a track light state is supported.
        /// </summary>
        /// <param name="state">The track light state to check.</param>
        /// <returns><c>true</c> if it is supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(TrackLightState state);

        /// <summary>
        /// Gets the current track light state.
        /// </summary>
        /// <returns>Returns the current track light state.</returns>
        TrackLightState GetTrackLightState();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to request the track light state.</returns>
        IAsyncResult BeginGetTrackLightState(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to request the track light state.</returns>
        IAsyncResult BeginGetTrackLightState(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish requesting the track light state.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to request the track light state.</param>
        /// <returns>Returns the current track light state.</returns>
        TrackLightState EndGetTrackLightState(IAsyncResult asyncResult);

        /// <summary>
        /// Sets the track light state.
        /// </summary>
        /// <param name="state">The track light state to set.</param>
        void SetTrackLightState(TrackLightState state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="trackLightState">The track light state to set.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to set the track light state.</returns>
        IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="trackLightState">The track light state to set.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to set the track light state.</returns>
        IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish setting the track light state.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to set the track light state.</param>
        void EndSetTrackLightState(IAsyncResult asyncResult);
    }
}
