using System;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The BRASATEC interface for positioning that compensates the tilt of the pole (beta).
    /// </summary>
    public interface IBrasatecTiltedMeasurementBeta : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Occurs when the current streaming state has changed.
        /// </summary>
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// API2.0: Occurs when the given number of new observations arrived.
        /// </summary>
        event EventHandler<PositioningObservationEventArgs> NewPositioningObservations;

        /// <summary>
        /// Gets the current state of the interface.
        /// </summary>
        StreamingState CurrentStreamingState { get; }

        /// <summary>
        /// Obtain the current calibration status of the sensor.
        /// </summary>
        /// <returns> Calibration state object which gives the status and a flag that indicates if re-calibration is automatic or requested by user </returns>
        TiltSensorCalibrationState GetTiltSensorCalibrationState();

        /// <summary>
        /// Starts positioning compensating for tilt using the specified reduced antenna height.
        /// </summary>
        /// <param name="reducedAntennaHeight">The reduced antenna height value to use for positioning, I.e. the height of
        /// the antenna above the ground at the moment the measurement is being taken.</param>
        void StartPositioning(double reducedAntennaHeight);

        /// <summary>
        /// Stops positioning.
        /// </summary>
        void StopPositioning();

        /// <summary>
        /// Begins an asynchronous operation to start positioning.
        /// </summary>
        /// <param name="reducedAntennaHeight">Reduced Antenna Height.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>The IAsyncResult associated with this operation.</returns>
        IAsyncResult BeginStartPositioning(double reducedAntennaHeight, AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous operation to start positioning.
        /// </summary>
        /// <param name="reducedAntennaHeight">Reduced Antenna Height.</param>
        /// <param name="callback">The callback.</param>
        /// <returns>The IAsyncResult associated with this operation.</returns>
        IAsyncResult BeginStartPositioning(double reducedAntennaHeight, AsyncCallback callback);

        /// <summary>
        /// Ends an asynchronous operation streaming positioning observations.
        /// </summary>
        /// <param name="asyncResult">The AsyncResult which is returned by a previous call to BeginStartPositioning.</param>
        void EndStartPositioning(IAsyncResult asyncResult);

        /// <summary>
        /// Begins an asynchronous operation to stop positioning.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>The IAsyncResult associated with this operation.</returns>
        IAsyncResult BeginStopPositioning(AsyncCallback callback, object state);

        /// <summary>
        /// Begins an asynchronous operation to stop positioning.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>The IAsyncResult associated with this operation.</returns>
        IAsyncResult BeginStopPositioning(AsyncCallback callback);

        /// <summary>
        /// Ends an asynchronous operation which stops streaming positioning observations.
        /// </summary>
        /// <param name="asyncResult">The AsyncResult which is returned by a previous call to BeginStopPositioning.</param>
        void EndStopPositioning(IAsyncResult asyncResult);
    }
}
