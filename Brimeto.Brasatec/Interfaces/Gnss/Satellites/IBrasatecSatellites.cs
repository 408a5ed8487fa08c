using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The BRASATEC interface that streams the tracked satellites and sets the satellite mask.
    /// </summary>
    public interface IBrasatecSatellites : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Lists the supported satellite mask parameter types.
        /// </summary>
        /// <returns>The supported satellite mask parameter types.</returns>
        IEnumerable<SatelliteMaskParameterType> ListSupportedSatelliteMaskParameterTypes();

        /// <summary>
        /// Creates the satellite mask parameter.
        /// </summary>
        /// <param name="satelliteMaskParameterType">The satellite mask parameter type.</param>
        /// <returns>The satellite mask parameter.</returns>
        ISatelliteMaskParameter CreateSatelliteMaskParameter(SatelliteMaskParameterType satelliteMaskParameterType);

        /// <summary>
        /// Gets the satellite mask.
        /// </summary>
        /// <returns>The satellite mask.</returns>
        SatelliteMask GetSatelliteMask();

        /// <summary>
        /// Sets the satellite mask.
        /// </summary>
        /// <param name="satelliteMask">The satellite mask.</param>
        void SetSatelliteMask(SatelliteMask satelliteMask);

        /// <summary>
        /// Starts the satellite streaming.
        /// </summary>
        void StartSatelliteStreaming();

        /// <summary>
        /// Stops the satellite streaming.
        /// </summary>
        void StopSatelliteStreaming();

        /// <summary>
        /// Sets the satellite enabled.
        /// </summary>
        /// <param name="satellite">The satellite.</param>
        /// <param name="enabled">The enabled.</param>
        void SetSatelliteEnabled(ISatellite satellite, bool enabled);

        /// <summary>
        /// Lists the supported satellite types.
        /// </summary>
        /// <returns>The supported satellite types.</returns>
        IEnumerable<SatelliteType> ListSupportedSatelliteTypes();

        /// <summary>
        /// Resets the satellite tracking.
        /// </summary>
        void ResetSatelliteTracking();

        /// <summary>
        /// Occurs when the streaming state changes.
        /// </summary>
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// Gets the current streaming state.
        /// </summary>
        StreamingState CurrentStreamingState { get; }

        /// <summary>
        /// Occurs when the satellites are updated.
        /// </summary>
        event EventHandler<SatelliteUpdateEventArgs> SatellitesUpdate;

        /// <summary>
        /// Checks whether the given satellite mask parameter type is supported.
        /// </summary>
        /// <param name="satelliteMaskParameterType">The satellite mask parameter type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(SatelliteMaskParameterType satelliteMaskParameterType);

        /// <summary>
        /// Begins an asynchronous call of GetSatelliteMask.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetSatelliteMask(AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of GetSatelliteMask.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginGetSatelliteMask(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous call of GetSatelliteMask to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        /// <returns>The result of the call.</returns>
        SatelliteMask EndGetSatelliteMask(IAsyncResult asyncResult);

        /// <summary>
        /// Begins an asynchronous call of SetSatelliteMask.
        /// </summary>
        /// <param name="satelliteMask">The satellite mask.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetSatelliteMask(SatelliteMask satelliteMask, AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of SetSatelliteMask.
        /// </summary>
        /// <param name="satelliteMask">The satellite mask.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetSatelliteMask(SatelliteMask satelliteMask, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous call of SetSatelliteMask to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        void EndSetSatelliteMask(IAsyncResult asyncResult);

        /// <summary>
        /// Begins an asynchronous call of StartSatelliteStreaming.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartSatelliteStreaming(AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of StartSatelliteStreaming.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStartSatelliteStreaming(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous call of StartSatelliteStreaming to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        void EndStartSatelliteStreaming(IAsyncResult asyncResult);

        /// <summary>
        /// Begins an asynchronous call of StopSatelliteStreaming.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStopSatelliteStreaming(AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of StopSatelliteStreaming.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginStopSatelliteStreaming(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous call of StopSatelliteStreaming to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        void EndStopSatelliteStreaming(IAsyncResult asyncResult);

        /// <summary>
        /// Begins an asynchronous call of SetSatelliteEnabled.
        /// </summary>
        /// <param name="satellite">The satellite.</param>
        /// <param name="enabled">The enabled.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetSatelliteEnabled(ISatellite satellite, bool enabled, AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of SetSatelliteEnabled.
        /// </summary>
        /// <param name="satellite">The satellite.</param>
        /// <param name="enabled">The enabled.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginSetSatelliteEnabled(ISatellite satellite, bool enabled, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous call of SetSatelliteEnabled to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        void EndSetSatelliteEnabled(IAsyncResult asyncResult);

        /// <summary>
        /// Checks whether the given satellite type is supported.
        /// </summary>
        /// <param name="satelliteType">The satellite type.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(SatelliteType satelliteType);

        /// <summary>
        /// Begins an asynchronous call of ResetSatelliteTracking.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this asynchronous call from other calls.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginResetSatelliteTracking(AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous call of ResetSatelliteTracking.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the call has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginResetSatelliteTracking(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous call of ResetSatelliteTracking to complete.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by the Begin call.</param>
        void EndResetSatelliteTracking(IAsyncResult asyncResult);
    }
}
