using System;
using System.Collections.Generic;
using System.Linq;
using CoreBrasatec = Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The BRASATEC interface that provides the functionality to perform measurements.
    /// </summary>
    public interface IBrasatecMeasurement : CoreBrasatec.IBrasatecInterface
    {
        /// <summary>
        /// Event indicating that the measurement state changed.
        /// </summary>
        event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;

        /// <summary>
        /// Gets the current measurement state.
        /// </summary>
        MeasurementState MeasurementState { get; }
        
        /// <summary>
        /// Gets an enumeration of supported <see cref="MeasurementType"/> values.
        /// </summary>
        IEnumerable<MeasurementType> ListSupportedMeasurementTypes();

        /// <summary>
        /// Checks if a measurement type is supported.
        /// </summary>
        /// <param name="measurementType">The measurement type to check.</param>
        /// <returns><c>true</c> if the instrument supports the measurement type; otherwise, <c>false</c>.</returns>
        bool IsSupported(MeasurementType measurementType);

        /// <summary>
        /// Gets an enumeration of supported <see cref="MeasurementParameterType"/> values for a given <see cref="MeasurementType"/>.
        /// </summary>
        /// <param name="measurementType">The measurement type to list parameters for.</param>
        /// <returns>Enumeration of parameter types the total station device supports for the specified measurement type</returns>
        IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType);

        /// <summary>
        /// Checks if a measurement parameter is supported for a specific measurement type
        /// </summary>
        /// <param name="measurementType">The measurement type.</param>
        /// <param name="measurementParameterType">The measurement parameter type</param>
        /// <returns><c>true</c> if the instrument supports the measurement type; otherwise; otherwise, <c>false</c>.</returns>
        bool IsSupported(MeasurementType measurementType, MeasurementParameterType measurementParameterType);

        /// <summary>
        /// Creates a measurement parameter object.
        /// </summary>
        /// <param name="measurementParameterType">The measurement parameter type to creat an object for.</param>
        /// <returns>A instance of the requested measurement parameter.</returns>
        IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType);

        /// <summary>
        /// Start a measurement with the specified measurement settings.
        /// </summary>
        /// <param name="measurementSettings">Measurement settings for configuring the measurement.</param>
        /// <returns>The measurement result.</returns>
        IObservationContainer Measure(MeasurementSettings measurementSettings);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="measurementSettings">Measurement settings for configuring the measurement.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns> An <see cref="IAsyncResult"/> that represents the asynchronous call to start a measurement.</returns>
        IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="measurementSettings">Measurement settings for configuring the measurement.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns> An <see cref="IAsyncResult"/> that represents the asynchronous call to start a measurement.</returns>
        IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish with the measurement result.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to start a measurement.</param>
        /// <returns>The measurement result.</returns>
        IObservationContainer EndMeasure(IAsyncResult asyncResult);

        /// <summary>
        /// Cancel a currently running measurement.
        /// </summary>
        void CancelMeasure();

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to cancel a running measurement.</returns>
        IAsyncResult BeginCancelMeasure(AsyncCallback callback, Object state);

        /// <summary>
        /// Begin an asynchronous request.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the request has completed.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call to cancel a running measurement.</returns>
        IAsyncResult BeginCancelMeasure(AsyncCallback callback);

        /// <summary>
        /// Waits for the pending asynchronous request to finish canceling a measurement.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents the asynchronous call to cancel a running measurement.</param>
        void EndCancelMeasure(IAsyncResult asyncResult);
    }
}
