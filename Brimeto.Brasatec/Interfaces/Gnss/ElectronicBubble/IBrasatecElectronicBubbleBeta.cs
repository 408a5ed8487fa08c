using System;
using Brimeto.Brasatec.Interfaces.Gnss;

namespace Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// The BRASATEC interface of the electronic bubble of the receiver (beta).
    /// </summary>
    public interface IBrasatecElectronicBubbleBeta : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Represents the method to handle the BrasatecElectronicBubbleBeta.StreamingStateChanged event.
        /// </summary>
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// Represents the streaming state of the device.
        /// </summary>
        StreamingState StreamingState { get; }

        /// <summary>
        /// Represents the method to handle the BrasatecElectronicBubbleBeta.ElectronicBubbleStateChanged event.
        /// </summary>
        event EventHandler<ElectronicBubbleStateChangedEventArgs> ElectronicBubbleStateChanged;

        /// <summary>
        /// Represents the current electronic bubble state.
        /// </summary>
        ElectronicBubbleState ElectronicBubbleState { get; }

        /// <summary>
        /// Represents the method to handle the BrasatecElectronicBubbleBeta.TiltValuesChanged event.
        /// </summary>
        event EventHandler<TiltValuesChangedEventArgs> TiltValuesChanged;

        /// <summary>
        /// Asynchronously request the GetTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the GetTiltValues is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous GetTiltValues request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous GetTiltValues, which could still be pending.</returns>
        IAsyncResult BeginGetTiltValues(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Asynchronously request the GetTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the GetTiltValues is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous GetTiltValues, which could still be pending.</returns>
        IAsyncResult BeginGetTiltValues(AsyncCallback asyncCallback);

        /// <summary>
        /// Complete the asynchronous GetTiltValues request.
        /// This method should be called once, for each call to BeginGetTiltValues().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous GetTiltValues request.</param>
        /// <returns>TiltValues.</returns>
        TiltValues EndGetTiltValues(IAsyncResult asyncResult);

        /// <summary>
        /// Asynchronously request the StartStreamingTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StartStreamingTiltValues is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous StartStreamingTiltValues request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StartStreamingTiltValues, which could still be pending.</returns>
        IAsyncResult BeginStartStreamingTiltValues(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Asynchronously request the StartStreamingTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StartStreamingTiltValues is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StartStreamingTiltValues, which could still be pending.</returns>
        IAsyncResult BeginStartStreamingTiltValues(AsyncCallback asyncCallback);

        /// <summary>
        /// Asynchronously request the StartStreamingTiltValues method.
        /// </summary>
        /// <param name="tiltRate">Data output streaming rate for the tilt values.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StartStreamingTiltValues is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous StartStreamingTiltValues request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StartStreamingTiltValues, which could still be pending.</returns>
        IAsyncResult BeginStartStreamingTiltValues(TiltRate tiltRate, AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Asynchronously request the StartStreamingTiltValues method.
        /// </summary>
        /// <param name="tiltRate">Data output streaming rate for the tilt values.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StartStreamingTiltValues is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StartStreamingTiltValues, which could still be pending.</returns>
        IAsyncResult BeginStartStreamingTiltValues(TiltRate tiltRate, AsyncCallback asyncCallback);

        /// <summary>
        /// Complete the asynchronous StartStreamingTiltValues request.
        /// This method should be called once, for each call to BeginStartStreamingTiltValues().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous StartStreamingTiltValues request.</param>
        void EndStartStreamingTiltValues(IAsyncResult asyncResult);

        /// <summary>
        /// Asynchronously request the StopStreamingTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StopStreamingTiltValues is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous StopStreamingTiltValues request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StopStreamingTiltValues, which could still be pending.</returns>
        IAsyncResult BeginStopStreamingTiltValues(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Asynchronously request the StopStreamingTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StopStreamingTiltValues is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StopStreamingTiltValues, which could still be pending.</returns>
        IAsyncResult BeginStopStreamingTiltValues(AsyncCallback asyncCallback);

        /// <summary>
        /// Complete the asynchronous StopStreamingTiltValues request.
        /// This method should be called once, for each call to BeginStopStreamingTiltValues().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous StopStreamingTiltValues request.</param>
        void EndStopStreamingTiltValues(IAsyncResult asyncResult);

        /// <summary>
        /// Asynchronously request the GetCalibrationAgeInformation method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the GetCalibrationAgeInformation is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous GetCalibrationAgeInformation request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous GetCalibrationAgeInformation, which could still be pending.</returns>
        IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback, object state);

        /// <summary>
        /// Asynchronously request the GetCalibrationAgeInformation method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the GetCalibrationAgeInformation is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous GetCalibrationAgeInformation, which could still be pending.</returns>
        IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback);

        /// <summary>
        /// Complete the asynchronous GetCalibrationAgeInformation request.
        /// This method should be called once, for each call to BeginGetCalibrationAgeInformation().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous GetCalibrationAgeInformation request.</param>
        /// <returns>CalibrationAgeInformation.</returns>
        CalibrationAgeInformation EndGetCalibrationAgeInformation(IAsyncResult asyncResult);

        /// <summary>
        /// Asynchronously request the SetCalibrationAgeLimit method.
        /// </summary>
        /// <param name="calibrationAgeLimit">Calibration age limit value in days.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the SetCalibrationAgeLimit is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous SetCalibrationAgeLimit request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous SetCalibrationAgeLimit, which could still be pending.</returns>
        IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback, object state);

        /// <summary>
        /// Asynchronously request the SetCalibrationAgeLimit method.
        /// </summary>
        /// <param name="calibrationAgeLimit">Calibration age limit value in days.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the SetCalibrationAgeLimit is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous SetCalibrationAgeLimit, which could still be pending.</returns>
        IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback);

        /// <summary>
        /// Complete the asynchronous SetCalibrationAgeLimit request.
        /// This method should be called once, for each call to BeginSetCalibrationAgeLimit().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous SetCalibrationAgeLimit request.</param>
        void EndSetCalibrationAgeLimit(IAsyncResult asyncResult);

        /// <summary>
        /// Returns the tilt values of the device.
        /// </summary>
        TiltValues GetTiltValues();

        /// <summary>
        /// Begins streaming tilt data.
        /// </summary>
        /// <exception cref="BrasatecInvalidStateException">Thrown when low level receiver doesn't support streaming mode.</exception>
        void StartStreamingTiltValues();

        /// <summary>
        /// Begins streaming tilt data using a specified data output rate.
        /// </summary>
        /// <param name="tiltRate">Data output streaming rate for the tilt values.</param>
        /// <exception cref="BrasatecInvalidStateException">Thrown when low level receiver doesn't support streaming mode.</exception>
        void StartStreamingTiltValues(TiltRate tiltRate);

        /// <summary>
        /// Stops streaming the tilt data.
        /// </summary>
        /// <exception cref="BrasatecInvalidStateException">Thrown when low level receiver doesn't support streaming mode.</exception>
        void StopStreamingTiltValues();

        /// <summary>
        /// Retrieves the calibration age information.
        /// </summary>
        /// <returns>
        /// A set of calibration age information values.
        /// </returns>
        CalibrationAgeInformation GetCalibrationAgeInformation();

        /// <summary>
        /// Performs calibration age limit setting operation.
        /// </summary>
        /// <param name="calibrationAgeLimit">Calibration age limit value in days.</param>
        void SetCalibrationAgeLimit(int calibrationAgeLimit);
    }
}
