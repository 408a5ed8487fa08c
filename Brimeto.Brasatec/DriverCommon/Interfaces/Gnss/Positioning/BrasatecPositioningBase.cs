using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Implements basic positioning routines.
    /// Inherit the driver class from this class and implement abstract methods.
    /// Add POF file entry InterfaceType="Brimeto.Brasatec.Interfaces.Gnss.Positioning.IBrasatecPositioning".
    /// </summary>
    public abstract class BrasatecPositioningBase : IBrasatecPositioning
    {
        /// <summary>
        /// Kept so OnNewPositioningObservations can look up the active survey interface on every
        /// raise.
        /// </summary>
        private readonly ISensor sensor;

        /// <summary>
        /// Current streaming state.
        /// </summary>
        protected StreamingState StreamingState;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrasatecPositioningBase" /> class.
        /// </summary>
        /// <param name="sensor">Associated <see cref="ISensor" /></param>
        protected BrasatecPositioningBase(ISensor sensor)
        {
            this.sensor = sensor;
            // A new instance starts Stopped; assigning the field here rather than the property
            // means no StreamingStateChanged event fires during construction.
            this.StreamingState = StreamingState.Stopped;
        }

        /// <summary>
        /// Occurs when streaming state has been changed.
        /// </summary>
        public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// Gets or sets the current streaming state.
        /// Setting the state raises the <see cref="StreamingStateChanged" /> event.
        /// </summary>
        public StreamingState CurrentStreamingState
        {
            get { return this.StreamingState; }

            protected set
            {
                // The field is updated before the event is raised, so handlers reading
                // CurrentStreamingState see the new state.
                this.StreamingState = value;
                // Raised on every assignment, even when the value equals the current state, so
                // listeners may see repeated states.
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Raises the <see cref="StreamingStateChanged" /> event.
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="e">Streaming state change event argument</param>
        private void OnStreamingStateChanged(object sender, Brimeto.Brasatec.Interfaces.StreamingStateChangedEventArgs e)
        {
            // Copied to a local so an unsubscribe on another thread between the null check and the
            // call cannot cause a NullReferenceException.
            var streamingStateHandler = this.StreamingStateChanged;
            if (streamingStateHandler == null)
            {
                return;
            }

            streamingStateHandler(sender, e);
        }

        /// <summary>
        /// Raised when positioning observation data is available.
        /// The sender is a BrasatecPositioning instance.
        /// Event arguments are of type PositioningObservationEventArgs.
        /// </summary>
        public virtual event EventHandler<PositioningObservationEventArgs> NewPositioningObservations;

        /// <summary>
        /// Lists supported positioning parameter types.
        /// </summary>
        /// <returns>
        /// Positioning Parameter Type
        /// </returns>
        public abstract IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes();

        /// <summary>
        /// Determines if a particular value is supported or not.
        /// </summary>
        /// <returns>true if the value is in the list of supported types, false otherwise.</returns>
        /// <param name="positioningParameterType">Positioning parameter type</param>
        public virtual bool IsSupported(PositioningParameterType positioningParameterType)
        {
            // Calls ListSupportedPositioningParameterTypes on every query, so its cost is paid
            // each time.
            return this.ListSupportedPositioningParameterTypes().Contains(positioningParameterType);
        }

        /// <summary>
        /// Creates a default IPositioningParameter for a given typeName.
        /// </summary>
        /// <param name="positioningParameterType">Requested ParameterType</param>
        /// <returns>Positioning Parameter</returns>
        public abstract IPositioningParameter CreatePositioningParameter(PositioningParameterType positioningParameterType);

        /// <summary>
        /// Starts streaming of position and other related type of observations from
        /// a location receiver. A successful operation triggers the NewPositioningData event
        /// to be raised with the corresponding data.
        /// </summary>
        /// <param name="settings">Settings.</param>
        public abstract void StartPositioning(PositioningSettings settings);

        /// <summary>
        /// Starts streaming position data from receiver asynchronously.
        /// 
        /// With resulting stream of data, observations are available
        /// via the NewPositioningData event.
        /// </summary>
        /// <param name="settings">Settings.</param>
        /// <param name="callback">Optional asynchronous callback.</param>
        /// <param name="state">A user-provided object that distinguishes this particular
        /// asynchronous operation from other requests</param>
        /// <returns>An IAsyncResult that references the asynchronous operation.</returns>
        public virtual IAsyncResult BeginStartPositioning(PositioningSettings settings, AsyncCallback callback, object state)
        {
            // The synchronous StartPositioning is run through AsyncHelper, so derived classes only
            // implement the blocking version.
            return AsyncHelper.BeginMethod<PositioningSettings>(this.StartPositioning, settings, callback, state);
        }

        /// <summary>
        /// Starts streaming position data from receiver asynchronously.
        ///
        /// With resulting stream of data, observations are available
        /// via the NewPositioningData event.
        /// </summary>
        /// <param name="settings">Settings.</param>            
        /// <param name="callback">Optional asynchronous callback.</param>
        /// <returns>An IAsyncResult that references the asynchronous operation.</returns>
        public virtual IAsyncResult BeginStartPositioning(PositioningSettings settings, AsyncCallback callback)
        {
            // Passes a null state object; callers needing to tell operations apart use the
            // three-argument overload.
            return BeginStartPositioning(settings, callback, null);
        }

        /// <summary>
        /// Waits until the operation is complete and finishes open tasks.
        /// </summary>
        /// <param name="asyncResult">The pending asynchronous request</param>
        public virtual void EndStartPositioning(IAsyncResult asyncResult)
        {
            // Any exception from StartPositioning is surfaced through AsyncHelper.EndMethod here,
            // not in BeginStartPositioning.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Stops streaming and processing of position data. 
        /// </summary>
        public abstract void StopPositioning();

        /// <summary>
        /// Asynchronously stops receiving position data from receiver.
        /// </summary>
        /// <param name="callback">Optional asynchronous callback.</param>
        /// <param name="state">A user-provided object that distinguishes this particular
        /// asynchronous operation from other requests</param>
        /// <returns>An IAsyncResult that references the asynchronous operation.</returns>
        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback, object state)
        {
            // Wraps the synchronous StopPositioning so derived classes need only the blocking
            // implementation.
            return AsyncHelper.BeginMethod(this.StopPositioning, callback, state);
        }

        /// <summary>
        /// Asynchronously stops receiving position data from receiver.
        /// </summary>
        /// <param name="callback">Optional asynchronous callback.</param>
        /// <returns>An IAsyncResult that references the asynchronous operation.</returns>
        public virtual IAsyncResult BeginStopPositioning(AsyncCallback callback)
        {
            return BeginStopPositioning(callback, null);
        }

        /// <summary>
        /// Waits until the operation is complete and finishes open tasks.
        /// </summary>
        /// <param name="asyncResult">The pending asynchronous request</param>
        public virtual void EndStopPositioning(IAsyncResult asyncResult)
        {
            // Must be called with the result from BeginStopPositioning to observe completion or
            // failure.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Raises the <see cref="NewPositioningObservations" /> event.
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="e">Event argument</param>
        protected virtual void OnNewPositioningObservations(object sender, PositioningObservationEventArgs e)
        {
            // The survey is looked up on every raise, so a datum transformation set mid-stream
            // applies to the next batch.
            var survey = this.sensor.GetInterface<IBrasatecRtkSurvey>();
            // Null survey, null settings, or a transformation that is not a DatumTransformation
            // all yield null, and the observations go out untransformed.
            var transformation = (survey != null && survey.SurveySettings != null ? survey.SurveySettings.DatumTransformation : null) as DatumTransformation;

            // Copied to a local so the null check and the call use the same subscriber list.
            var handler = this.NewPositioningObservations;
            if (handler == null)
            {
                // Returning here skips the transformation work when nobody is listening.
                return;
            }

            // With a transformation, listeners get new event arguments holding the transformed
            // observations; without one, the original arguments are passed through.
            handler(sender, transformation != null ? new PositioningObservationEventArgs(transformation.TransformObservations(this, e.GetObservations())) : e);
        }

        /// <summary>
        /// Gets the interface type.
        /// </summary>
        /// <returns>InterfaceTypeGnss.Positioning. For all supported interface type see the <see cref="InterfaceTypeGnss"/> class.</returns>
        public InterfaceType InterfaceType
        {
            // Always Positioning, whatever the derived driver, so the sensor can route requests
            // for this interface type.
            get { return InterfaceTypeGnss.Positioning; }
        }
    }
}
