using System;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss
{
    /// <summary>
    /// Provides synchronous and asynchronous members for controlling the use of detected orientation for the device.
    /// </summary>
    public abstract class BrasatecElectronicBubbleBetaBase : IBrasatecElectronicBubbleBeta
    {
        private ElectronicBubbleState _electronicBubbleState;

        /// <summary>
        /// Initializes a new instance of BrasatecElectronicBubbleBeta and sets ElectronicBubbleState
        /// to the specified <paramref name="defaultState"/>.
        /// </summary>
        /// <param name="defaultState">Specifies the default state of electronic bubble.</param>
        public BrasatecElectronicBubbleBetaBase(ElectronicBubbleState defaultState)
        {
            // The constructor assigns through the private setter rather than
            // OnElectronicBubbleStateChanged, so setting the initial state never raises
            // ElectronicBubbleStateChanged.
            ElectronicBubbleState = defaultState;
        }

        /// <summary>
        /// Represents the method to handle the BrasatecElectronicBubbleBeta.StreamingStateChanged event.
        /// </summary>
        public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// Until a derived class assigns StreamingState, readers see NotInitialized and no
        /// StreamingStateChanged has been raised.
        /// </summary>
        private StreamingState _streamingState =
                                                     StreamingState.NotInitialized;

        /// <summary>
        /// Represents the streaming state of the device.
        /// </summary>
        public StreamingState StreamingState
        {
            get { return _streamingState; }
            // Only derived classes may change the streaming state, typically after starting or
            // stopping the stream on the receiver.
            protected set
            {
                // The field is written before the event fires, so a handler reading StreamingState
                // sees the new value.
                _streamingState = value;
                // Unlike the bubble state, the streaming state raises StreamingStateChanged on
                // every assignment, even when the new value equals the old one, so derived classes
                // that set it repeatedly produce repeated notifications.
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Represents the method to handle the BrasatecElectronicBubbleBeta.ElectronicBubbleStateChanged event.
        /// </summary>
        public virtual event EventHandler<ElectronicBubbleStateChangedEventArgs> ElectronicBubbleStateChanged;

        /// <summary>
        /// Invoke StreamingStateChanged to notify subscribers that the streaming state has been changed.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Information about the event.</param>
        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // The delegate is copied to a local first so that a handler unsubscribing on another
            // thread between the null check and the call cannot cause a null reference.
            var local = StreamingStateChanged;
            // With no subscribers the local is null and nothing is invoked.
            local?.Invoke(sender, e);
        }

        /// <summary>
        /// Represents the current electronic bubble state.
        /// </summary>
        public ElectronicBubbleState ElectronicBubbleState
        {
            get { return _electronicBubbleState; }
            // The private setter keeps the bubble state under this class's control; derived
            // classes change it through OnElectronicBubbleStateChanged so the change check is
            // applied.
            private set { _electronicBubbleState = value; }
        }

        /// <summary>
        /// Represents the method to handle the BrasatecElectronicBubbleBeta.TiltValuesChanged event.
        /// </summary>
        public virtual event EventHandler<TiltValuesChangedEventArgs> TiltValuesChanged;

        /// <summary>
        /// Asynchronously request the GetTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the GetTiltValues is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous GetTiltValues request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous GetTiltValues, which could still be pending.</returns>
        public virtual IAsyncResult BeginGetTiltValues(AsyncCallback asyncCallback, object state)
        {
            // The synchronous abstract method runs through AsyncHelper; any exception it throws
            // reaches the caller when EndGetTiltValues is called.
            return AsyncHelper.BeginMethod(GetTiltValues, asyncCallback, state);
        }

        /// <summary>
        /// Asynchronously request the GetTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the GetTiltValues is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous GetTiltValues, which could still be pending.</returns>
        public virtual IAsyncResult BeginGetTiltValues(AsyncCallback asyncCallback)
        {
            // Passing null as the state object means the caller cannot tell this request apart
            // from others by its AsyncState.
            return BeginGetTiltValues(asyncCallback, null);
        }

        /// <summary>
        /// Complete the asynchronous GetTiltValues request.
        /// This method should be called once, for each call to BeginGetTiltValues().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous GetTiltValues request.</param>
        /// <returns>TiltValues.</returns>
        public virtual TiltValues EndGetTiltValues(IAsyncResult asyncResult)
        {
            // The result type must match the value produced by GetTiltValues for the cast inside
            // AsyncHelper to succeed.
            return AsyncHelper.EndMethod<TiltValues>(asyncResult);
        }

        /// <summary>
        /// Asynchronously request the StartStreamingTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StartStreamingTiltValues is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous StartStreamingTiltValues request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StartStreamingTiltValues, which could still be pending.</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(StartStreamingTiltValues, asyncCallback, state);
        }

        /// <summary>
        /// Asynchronously request the StartStreamingTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StartStreamingTiltValues is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StartStreamingTiltValues, which could still be pending.</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback asyncCallback)
        {
            return BeginStartStreamingTiltValues(asyncCallback, null);
        }

        /// <summary>
        /// Asynchronously request the StartStreamingTiltValues method.
        /// </summary>
        /// <param name="tiltRate">Data output streaming rate for the tilt values.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StartStreamingTiltValues is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous StartStreamingTiltValues request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StartStreamingTiltValues, which could still be pending.</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(TiltRate tiltRate, AsyncCallback asyncCallback, object state)
        {
            // The rate is handed to the overload taking a TiltRate; the overload without one
            // leaves the rate choice to the derived class.
            return AsyncHelper.BeginMethod(StartStreamingTiltValues, tiltRate, asyncCallback, state);
        }

        /// <summary>
        /// Asynchronously request the StartStreamingTiltValues method.
        /// </summary>
        /// <param name="tiltRate">Data output streaming rate for the tilt values.</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StartStreamingTiltValues is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StartStreamingTiltValues, which could still be pending.</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(TiltRate tiltRate, AsyncCallback asyncCallback)
        {
            return BeginStartStreamingTiltValues(tiltRate, asyncCallback, null);
        }

        /// <summary>
        /// Complete the asynchronous StartStreamingTiltValues request.
        /// This method should be called once, for each call to BeginStartStreamingTiltValues().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous StartStreamingTiltValues request.</param>
        public virtual void EndStartStreamingTiltValues(IAsyncResult asyncResult)
        {
            // This also serves both StartStreamingTiltValues overloads, since neither returns a
            // value.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Asynchronously request the StopStreamingTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StopStreamingTiltValues is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous StopStreamingTiltValues request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StopStreamingTiltValues, which could still be pending.</returns>
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(StopStreamingTiltValues, asyncCallback, state);
        }

        /// <summary>
        /// Asynchronously request the StopStreamingTiltValues method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the StopStreamingTiltValues is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous StopStreamingTiltValues, which could still be pending.</returns>
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback asyncCallback)
        {
            return BeginStopStreamingTiltValues(asyncCallback, null);
        }

        /// <summary>
        /// Complete the asynchronous StopStreamingTiltValues request.
        /// This method should be called once, for each call to BeginStopStreamingTiltValues().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous StopStreamingTiltValues request.</param>
        public virtual void EndStopStreamingTiltValues(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Asynchronously request the GetCalibrationAgeInformation method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the GetCalibrationAgeInformation is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous GetCalibrationAgeInformation request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous GetCalibrationAgeInformation, which could still be pending.</returns>
        public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(GetCalibrationAgeInformation, asyncCallback, state);
        }

        /// <summary>
        /// Asynchronously request the GetCalibrationAgeInformation method.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the GetCalibrationAgeInformation is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous GetCalibrationAgeInformation, which could still be pending.</returns>
        public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback)
        {
            return BeginGetCalibrationAgeInformation(asyncCallback, null);
        }

        /// <summary>
        /// Complete the asynchronous GetCalibrationAgeInformation request.
        /// This method should be called once, for each call to BeginGetCalibrationAgeInformation().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous GetCalibrationAgeInformation request.</param>
        /// <returns>CalibrationAgeInformation.</returns>
        public virtual CalibrationAgeInformation EndGetCalibrationAgeInformation(IAsyncResult asyncResult)
        {
            // The result type must match what GetCalibrationAgeInformation returns.
            return AsyncHelper.EndMethod<CalibrationAgeInformation>(asyncResult);
        }

        /// <summary>
        /// Asynchronously request the SetCalibrationAgeLimit method.
        /// </summary>
        /// <param name="calibrationAgeLimit">Calibration age limit value in days.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the SetCalibrationAgeLimit is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous SetCalibrationAgeLimit request from other requests.</param>
        /// <returns>An IAsyncResult that represents the asynchronous SetCalibrationAgeLimit, which could still be pending.</returns>
        public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback, object state)
        {
            // The limit is passed through unchecked; any range checking of the number of days is
            // left to the derived SetCalibrationAgeLimit.
            return AsyncHelper.BeginMethod(SetCalibrationAgeLimit, calibrationAgeLimit, callback, state);
        }

        /// <summary>
        /// Asynchronously request the SetCalibrationAgeLimit method.
        /// </summary>
        /// <param name="calibrationAgeLimit">Calibration age limit value in days.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the SetCalibrationAgeLimit is complete.</param>
        /// <returns>An IAsyncResult that represents the asynchronous SetCalibrationAgeLimit, which could still be pending.</returns>
        public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback)
        {
            return BeginSetCalibrationAgeLimit(calibrationAgeLimit, callback, null);
        }

        /// <summary>
        /// Complete the asynchronous SetCalibrationAgeLimit request.
        /// This method should be called once, for each call to BeginSetCalibrationAgeLimit().
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous SetCalibrationAgeLimit request.</param>
        public virtual void EndSetCalibrationAgeLimit(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Invokes event to notify subscribers that new tilt values received.
        /// </summary>
        /// <param name="tiltValues">The new tilt values of the device.</param>
        protected void OnTiltValuesChanged(TiltValues tiltValues)
        {
            // Tilt values are reported without comparing to the previous reading, so every call
            // raises the event even if the values repeat.
            TiltValuesChanged?.Invoke(this, new TiltValuesChangedEventArgs(tiltValues));
        }

        /// <summary>
        /// Invoke ElectronicBubbleStateChanged to notify subscribers that the electronic bubble state has been changed.
        /// </summary>
        /// <param name="bubbleState">The new electronic bubble state.</param>
        protected void OnElectronicBubbleStateChanged(ElectronicBubbleState bubbleState)
        {
            // The comparison must be taken before the assignment below, because afterwards the
            // property already holds the new value and every call would look unchanged.
            bool stateHasChanged = bubbleState != ElectronicBubbleState;

            // The state is stored on every call, changed or not, so the property always reflects
            // the most recent report from the derived class.
            ElectronicBubbleState = bubbleState;
            // Only a real transition raises the event; repeating the current state is silent, so
            // subscribers see one notification per change.
            if (stateHasChanged)
            {
                ElectronicBubbleStateChanged?.Invoke(this, new ElectronicBubbleStateChangedEventArgs(bubbleState));
            }
        }

        /// <summary>
        /// Represents the type of the BRASATEC interface.
        /// </summary>
        public InterfaceType InterfaceType => InterfaceTypeGnss.ElectronicBubbleBeta;

        /// <summary>
        /// Returns the tilt values of the device.
        /// </summary>
        public abstract TiltValues GetTiltValues();

        /// <summary>
        /// Begins streaming tilt data.
        /// </summary>
        /// <exception cref="BrasatecInvalidStateException">Thrown when low level receiver doesn't support streaming mode.</exception>
        public abstract void StartStreamingTiltValues();

        /// <summary>
        /// Begins streaming tilt data using a specified data output rate.
        /// </summary>
        /// <param name="tiltRate">Data output streaming rate for the tilt values.</param>
        /// <exception cref="BrasatecInvalidStateException">Thrown when low level receiver doesn't support streaming mode.</exception>
        public abstract void StartStreamingTiltValues(TiltRate tiltRate);

        /// <summary>
        /// Stops streaming the tilt data.
        /// </summary>
        /// <exception cref="BrasatecInvalidStateException">Thrown when low level receiver doesn't support streaming mode.</exception>
        public abstract void StopStreamingTiltValues();

        /// <summary>
        /// Retrieves the calibration age information.
        /// </summary>
        /// <returns>
        /// A set of calibration age information values.
        /// </returns>
        public abstract CalibrationAgeInformation GetCalibrationAgeInformation();

        /// <summary>
        /// Performs calibration age limit setting operation.
        /// </summary>
        /// <param name="calibrationAgeLimit">Calibration age limit value in days.</param>
        public abstract void SetCalibrationAgeLimit(int calibrationAgeLimit);
    }
}
