namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    using Brimeto.Brasatec;
    using Brimeto.Brasatec.Interfaces;
    using Brimeto.Brasatec.Interfaces.Gnss;
    using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
    using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
    using System;

    /// <summary>
    /// Base implementation of BRASATEC tilted measurement interface. To be used in the driver.
    /// </summary>
    public abstract class BrasatecTiltedMeasurementBase : IBrasatecTiltedMeasurementBeta
    {
        /// <summary>
        /// Reference to the rtk survey interface of the device.
        /// </summary>
        private IBrasatecRtkSurvey rtkSurvey;

        /// <summary>
        /// The current state of the interface, cf. StreamingState-enum.
        /// </summary>
        protected StreamingState StreamingState;

        /// <summary>
        /// Occurs when the current streaming state has changed.
        /// </summary>
        public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// API2.0: Occurs when the given number of new observations arrived.
        /// </summary>
        public virtual event EventHandler<PositioningObservationEventArgs> NewPositioningObservations;

        /// <summary>
        /// Initializes instance.
        /// </summary>
        /// <param name="sensor">The associated sensor of the interface.</param>
        protected BrasatecTiltedMeasurementBase(ISensor sensor)
            : base()
        {
            // get RTK survey interface of the device
            this.rtkSurvey = sensor.GetInterface<IBrasatecRtkSurvey>();
            // Every instance starts as Stopped; the constructor sets the field directly, so no
            // StreamingStateChanged event is raised for this initial value.
            this.StreamingState = StreamingState.Stopped;
        }
        
        /// <summary>
        /// Gets or sets the current state of the interface.
        /// </summary>
        public StreamingState CurrentStreamingState
        {
            // Reads the protected field, so a subclass that writes the field directly changes this
            // value without raising an event.
            get { return this.StreamingState; }
            protected set
            {
                // The field is assigned before the event fires, so handlers that read
                // CurrentStreamingState see the new value.
                this.StreamingState = value;

                // The event is raised on every assignment, including one that sets the same state
                // again; nothing here suppresses duplicates.
                this.OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Obtain the current calibration status of the sensor.
        /// </summary>
        /// <returns> Calibration state object which gives the status and a flag that indicates if re-calibration is automatic or requested by user </returns>
        public abstract TiltSensorCalibrationState GetTiltSensorCalibrationState();

        /// <summary>
        /// Starts positioning compensating for tilt using the specified reduced antenna height.
        /// </summary>
        /// <param name="reducedAntennaHeight">The reduced antenna height value to use for positioning, I.e. the height of
        /// the antenna above the ground at the moment the measurement is being taken.</param>
        public abstract void StartPositioning(double reducedAntennaHeight);

        /// <summary>
        /// Stops positioning.
        /// </summary>
        public abstract void StopPositioning();

        /// <summary>
        /// Helper to raise the StreamingStateChanged event.
        /// </summary>
        /// <param name="sender">The caller.</param>
        /// <param name="e">The StreamingStateChangedEventArgs</param>
        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            EventHandler<StreamingStateChangedEventArgs> streamingStateChangedEventHandler = this.StreamingStateChanged;
            if (streamingStateChangedEventHandler != null)
            {
                // Handlers run synchronously on the thread that changed the state, so a slow or
                // throwing handler delays or aborts the setter's caller.
                streamingStateChangedEventHandler(sender, e);
            }
        }

        #region Async
        /// <summary>
        /// Begins an asynchronous operation to start positioning.
        /// </summary>
        /// <param name="reducedAntennaHeight">Reduced Antenna Height.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>The IAsyncResult associated with this operation.</returns>
        public virtual IAsyncResult BeginStartPositioning(double reducedAntennaHeight, AsyncCallback callback, object state)
        {
            // StartPositioning runs through AsyncHelper; any exception it throws is expected to
            // surface when EndStartPositioning is called.
            return AsyncHelper.BeginMethod<double>(this.StartPositioning, reducedAntennaHeight, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to start positioning.
        /// </summary>
        /// <param name="reducedAntennaHeight">Reduced Antenna Height.</param>
        /// <param name="callback">The callback.</param>
        /// <returns>The IAsyncResult associated with this operation.</returns>
        public virtual IAsyncResult BeginStartPositioning(double reducedAntennaHeight, AsyncCallback callback)
        {
            // Passing a null state means the IAsyncResult returned to the caller carries no user
            // state.
            return this.BeginStartPositioning(reducedAntennaHeight, callback, null);
        }

        /// <summary>
        /// Ends an asynchronous operation streaming positioning observations.
        /// </summary>
        /// <param name="asyncResult">The AsyncResult which is returned by a previous call to BeginStartPositioning.</param>
        public virtual void EndStartPositioning(IAsyncResult asyncResult)
        {
            // The asyncResult must come from BeginStartPositioning on this instance.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins an asynchronous operation to stop positioning.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>The IAsyncResult associated with this operation.</returns>
        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback, object state)
        {
            // Mirrors BeginStartPositioning, but StopPositioning takes no argument, so the
            // non-generic BeginMethod overload is used.
            return AsyncHelper.BeginMethod(this.StopPositioning, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to stop positioning.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>The IAsyncResult associated with this operation.</returns>
        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback)
        {
            return this.BeginStopPositioning(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous operation which stops streaming positioning observations.
        /// </summary>
        /// <param name="asyncResult">The AsyncResult which is returned by a previous call to BeginStopPositioning.</param>
        public virtual void EndStopPositioning(IAsyncResult asyncResult)
        {
            // The asyncResult must come from BeginStopPositioning.
            AsyncHelper.EndMethod(asyncResult);
        }
        #endregion
        #region Event
        /// <summary>
        /// Raises the NewPositioningObservations event.
        /// </summary>
        /// <param name="sender">The caller.</param>
        /// <param name="e">The Positioning Observation Event Arguments.</param>
        protected virtual void OnNewPositioningObservations(object sender, PositioningObservationEventArgs e)
        {
            // The datum is looked up again on every raise, so a change to the survey settings
            // applies from the next batch on. If the RTK interface, its settings or the
            // transformation is null, or the transformation is not the Rtk.DatumTransformation
            // type, the observations pass through unchanged.
            Rtk.DatumTransformation datumTransformation = this.rtkSurvey?.SurveySettings?.DatumTransformation as Rtk.DatumTransformation;
            // The delegate is copied to a local before the null check, for the same thread-safety
            // reason as in OnStreamingStateChanged.
            EventHandler<PositioningObservationEventArgs> newPositioningObservationsEventHandler = this.NewPositioningObservations;
            if (newPositioningObservationsEventHandler != null)
            {
                // When a datum is set, subscribers get new event args holding transformed
                // observations. The cast requires GetObservations to return an
                // ObservationContainer, otherwise InvalidCastException is thrown. The
                // transformation runs only when at least one subscriber is attached.
                newPositioningObservationsEventHandler(sender, datumTransformation != null ? new PositioningObservationEventArgs(datumTransformation.TransformObservations(this, (ObservationContainer)e.GetObservations())) : e);
            }
        }
        #endregion

        /// <summary>
        /// Identifies this interface to the sensor's interface provider as the GNSS
        /// tilted-measurement type.
        /// </summary>
        public Brasatec.InterfaceType InterfaceType => Brasatec.Interfaces.Gnss.InterfaceTypeGnss.TiltedMeasurement;
    }
}
