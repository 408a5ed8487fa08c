namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Brasatec.Interfaces.TotalStation;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

    /// <summary>
    /// Base class for tracking interface.
    /// </summary>
    public abstract class BrasatecTrackingBase : IBrasatecTracking
    {
        /// <summary>
        /// Backing field for property TrackingState.
        /// </summary>
        private TrackingState trackingState = TrackingState.NotTracking;

        /// <summary>
        /// Returns a collection of tracking modes supported by the instrument.
        /// </summary>
        /// <returns>
        /// Tracking modes supported by the instrument.
        /// </returns>
        public abstract IEnumerable<TrackingMode> ListSupportedTrackingModes();

        /// <summary>
        /// Method indicates if a certain target is supported for tracking.
        /// </summary>
        /// <param name="target">
        /// Target to check if it is supported.
        /// </param>
        /// <returns>
        /// true if given target is supported by the instrument; false otherwise.
        /// </returns>
        public abstract bool IsTargetSupported(ITarget target);

        /// <summary>
        /// Method indicates if a certain target is supported for tracking using a given speed.
        /// </summary>
        /// <param name="target">
        /// Target to check if it is supported.
        /// </param>
        /// <param name="speed">
        /// Tracking speed to check.
        /// </param>
        /// <returns>
        /// true if given target is supported by the instrument with the given speed; false otherwise.
        /// </returns>
        public abstract bool IsTargetSupported(ITarget target, TrackingMode speed);

        /// <summary>
        /// Starts tracking using the last set tracking mode.
        /// </summary>
        public abstract void StartTracking();

        /// <summary>
        /// Starts automatic tracking with the given speed.
        /// </summary>
        /// <param name="speed">
        /// Tracking speed, given as the desired time interval in milliseconds between consecutive observations.
        /// </param>
        public abstract void StartTracking(TrackingMode speed);

        /// <summary>
        /// Stops tracking.
        /// </summary>
        public abstract void StopTracking();

        /// <summary>
        /// Occurs when tracking state changes.
        /// </summary>
        public virtual event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged;

        /// <summary>
        /// Gets the last tracking state.
        /// </summary>
        /// <value>
        /// Tracking state.
        /// </value>
        public virtual TrackingState TrackingState
        {
            // Reads the cached value only; it never queries the instrument, so it reflects the
            // last state a subclass assigned.
            get
            {
                return this.trackingState;
            }

            // Only subclasses may assign, and every assignment raises TrackingStateChanged, even
            // when the new value equals the old one.
            protected set
            {
                // The field is written before the event is raised so that handlers reading
                // TrackingState see the new value.
                this.trackingState = value;
                // The property passes this as sender, so handlers always receive the tracking
                // object itself.
                this.OnTrackingStateChanged(this, new TrackingStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Occurs every time tracking observations have been collected.
        /// </summary>
        public virtual event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations;

        /// <summary>
        /// Checks if the object implements a certain Tracking feature.
        /// </summary>
        /// <param name="mode">
        /// Feature to check for support.
        /// </param>
        /// <returns>
        /// true if the object supports the given mode; false otherwise.
        /// </returns>
        public virtual bool IsSupported(TrackingMode mode)
        {
            // Support is decided solely by the list a subclass returns; the list is rebuilt on
            // every call, and an empty list makes every mode unsupported.
            return this.ListSupportedTrackingModes().Contains(mode);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrasatecTrackingBase"/> class.
        /// </summary>
        protected BrasatecTrackingBase()
        {
        }

        /// <summary>
        /// Starts an asynchronous StartTracking operation.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>
        /// Function result.
        /// </returns>
        public virtual IAsyncResult BeginStartTracking(AsyncCallback callback, object state)
        {
            // The parameterless StartTracking overload is bound here, so the instrument uses
            // whatever tracking mode was set last.
            return AsyncHelper.BeginMethod(this.StartTracking, callback, state);
        }

        /// <summary>
        /// Starts an asynchronous StartTracking operation. 
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>Function result.</returns>
        public virtual IAsyncResult BeginStartTracking(AsyncCallback callback)
        {
            // A null state object is passed, so callers of this overload get null from
            // IAsyncResult.AsyncState.
            return this.BeginStartTracking(callback, null);
        }

        /// <summary>
        /// Starts an asynchronous StartTracking operation.
        /// </summary>
        /// <param name="speed">The speed.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>
        /// Function result.
        /// </returns>
        public virtual IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback, object state)
        {
            // The explicit type argument selects the StartTracking overload that takes a
            // TrackingMode.
            return AsyncHelper.BeginMethod<TrackingMode>(this.StartTracking, speed, callback, state);
        }

        /// <summary>
        /// Starts an asynchronous StartTracking operation. 
        /// </summary>
        /// <param name="speed">The speed.</param>
        /// <param name="callback">The callback.</param>
        /// <returns>Function result.</returns>
        public virtual IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback)
        {
            // A null state object is passed, as with the parameterless overload.
            return this.BeginStartTracking(speed, callback, null);
        }

        /// <summary>
        /// Ends an asynchronous StartTracking operation.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndStartTracking(IAsyncResult asyncResult)
        {
            // Any result from a BeginStartTracking overload may be ended here, since both go
            // through the same helper.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Starts an asynchronous StopTracking operation.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>
        /// Function result.
        /// </returns>
        public virtual IAsyncResult BeginStopTracking(AsyncCallback callback, object state)
        {
            // Stopping runs through the same helper as starting, so End and callback behaviour
            // match BeginStartTracking.
            return AsyncHelper.BeginMethod(this.StopTracking, callback, state);
        }

        /// <summary>
        /// Starts an asynchronous StopTracking operation. 
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>Function result.</returns>
        public virtual IAsyncResult BeginStopTracking(AsyncCallback callback)
        {
            // A null state object is passed, so callers of this overload get null from
            // IAsyncResult.AsyncState.
            return this.BeginStopTracking(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous StopTracking operation.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndStopTracking(IAsyncResult asyncResult)
        {
            // Must be given the IAsyncResult returned by BeginStopTracking.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Called when tracking status changes.
        /// </summary>
        /// <param name="sender">
        /// Sender of the event.
        /// </param>
        /// <param name="e">
        /// Event data for the event.
        /// </param>
        private void OnTrackingStateChanged(object sender, TrackingStateChangedEventArgs e)
        {
            // The delegate is copied to a local first so a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var handler = this.TrackingStateChanged;

            // With no subscribers the state change is still stored, only not announced.
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Called when NewTrackingObservations event is triggered.
        /// </summary>
        /// <param name="e">
        /// Tracking observations.
        /// </param>
        protected virtual void OnNewTrackingObservations(TrackingObservationsEventArgs e)
        {
            // Copied to a local for the same thread-safety reason as in OnTrackingStateChanged;
            // subclasses call this to publish collected observations.
            var handler = this.NewTrackingObservations;

            if (handler != null)
            {
                // The sender is always this object, whatever subclass raises the event.
                handler(this, e);
            }
        }

        /// <summary>
        /// Gets the type of the interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                // The value is fixed, so every tracking implementation reports the same interface
                // type.
                return InterfaceTypeTotalStation.Tracking;
            }
        }
    }
}
