using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Tilt;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Tilt
{
    /// <summary>
    /// Instruments class tries to implements as much as possible for the standard interfaces of instruments.
    /// </summary>
    public abstract class BrasatecTiltBase : IBrasatecTilt
    {
        /// <summary>
        /// The current streaming state.
        /// </summary>
        private StreamingState streamingState;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Brimeto.Brasatec.DriverCommon.Interfaces.Tilt.BrasatecTiltBase"/> class.
        /// </summary>
        protected BrasatecTiltBase()
        {
            // set the streaming state
            this.streamingState = StreamingState.Stopped;
        }

        #region IBrasatecTilt delegates

        /// <summary>
        /// Returns the tilt values.
        /// </summary>
        /// <returns>Level tilt object.</returns>
        public abstract LevelTilt GetTilt();

        /// <summary>
        /// Starts tilt values streaming
        /// </summary>
        public abstract void StartStreamingTiltValues();

        /// <summary>
        /// Stops tilt values streaming
        /// </summary>
        public abstract void StopStreamingTiltValues();

        /// <summary>
        /// Gets/sets the streaming state
        /// </summary>
        public StreamingState StreamingState
        {
            get
            {
                return this.streamingState;
            }
            // The event is raised on every assignment, even when the new state equals the current
            // one, and only after the field is updated so handlers read the new state.
            set
            {
                this.streamingState = value;
                // The base itself is passed as sender, like the other events raised by this class.
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// The streaming state changed.
        /// </summary>
        public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// Occurs when tilt state changed.
        /// </summary>
        public virtual event EventHandler<TiltStateChangedEventArgs> TiltStateChanged;

        /// <summary>
        /// Occurs when the tilt has been changed.
        /// </summary>
        public virtual event EventHandler<TiltChangedEventArgs> TiltChanged;

        /// <summary>
        /// This property may be used to return the list of supported level tilt states when a tilt value was read from the device.
        /// </summary>
        public abstract IEnumerable<TiltState> ListSupportedTiltStates();

        #endregion

        #region Interface type

        /// <summary>
        /// Fixed per base class so callers can pick out the tilt interface of a driver.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                return Brasatec.Interfaces.InterfaceType.Tilt;
            }
        }
        #endregion

        /// <summary>
        /// Determines if the level tilt has a supported tilt state.
        /// </summary>
        /// <param name="tiltState">The tilt state to test for</param>
        /// <returns>true if the tilt state is supported, otherwise false</returns>
        public virtual bool IsSupported(TiltState tiltState)
        {
            // The supported list is asked for again on each call, so a driver whose list changes
            // at runtime is seen at once; an empty list makes every state unsupported.
            return ListSupportedTiltStates().Contains(tiltState);
        }

        /// <summary>
        /// Raises the StreamingStateChanged event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments for the event to raise.</param>
        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // The delegate is copied to a local first so an unsubscribe on another thread between
            // the null check and the call cannot leave a null handler to invoke.
            var handler = StreamingStateChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Raises the TiltStateChanged event.
        /// </summary>
        /// <param name="e">The event arguments for the event to raise.</param>
        protected virtual void OnTiltStateChanged(TiltStateChangedEventArgs e)
        {
            // Same local copy as above to avoid a race with unsubscription.
            var handler = TiltStateChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the TiltChanged event.
        /// </summary>
        /// <param name="e">The event arguments for the event to raise.</param>
        protected virtual void OnTiltChanged(TiltChangedEventArgs e)
        {
            // Same local copy as above to avoid a race with unsubscription.
            var handler = TiltChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }


        #region Async support

        /// <summary>
        /// Dummy implementation of the begin method.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>Async result.</returns>
        public virtual IAsyncResult BeginGetTilt(AsyncCallback callback, object state)
        {
            // The synchronous read runs inside the helper; any exception it throws is expected to
            // surface from EndGetTilt.
            return AsyncHelper.BeginMethod(this.GetTilt, callback, state);
        }

        /// <summary>
        /// Dummy implementation of the begin method.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>Async result.</returns>
        public virtual IAsyncResult BeginGetTilt(AsyncCallback callback)
        {
            // Passing a null state keeps this overload the same as the two-argument form.
            return this.BeginGetTilt(callback, null);
        }

        /// <summary>
        /// Dummy implementation of the end method.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        /// <returns>Level tilt.</returns>
        public virtual LevelTilt EndGetTilt(IAsyncResult asyncResult)
        {
            // Must be given the result returned by BeginGetTilt; the type argument has to match
            // the LevelTilt returned by GetTilt.
            return AsyncHelper.EndMethod<LevelTilt>(asyncResult);
        }

        /// <summary>
        /// Dummy implementation of the begin method.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>Async result.</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback, object state)
        {
            // Starting the stream does not set StreamingState here; the derived driver is left to
            // update it.
            return AsyncHelper.BeginMethod(this.StartStreamingTiltValues, callback, state);
        }

        /// <summary>
        /// Dummy implementation of the begin method.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>Async result.</returns>
        public virtual IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback)
        {
            return this.BeginStartStreamingTiltValues(callback, null);
        }

        /// <summary>
        /// Dummy implementation of the end method.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndStartStreamingTiltValues(IAsyncResult asyncResult)
        {
            // Must be given the result from the matching begin call so any failure of the start is
            // raised here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Dummy implementation of the begin method.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>Async result.</returns>
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback, object state)
        {
            // Stopping does not set StreamingState here; the derived driver is left to update it.
            return AsyncHelper.BeginMethod(this.StopStreamingTiltValues, callback, state);
        }

        /// <summary>
        /// Dummy implementation of the begin method.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>Async result.</returns>
        public virtual IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback)
        {
            return this.BeginStopStreamingTiltValues(callback, null);
        }

        /// <summary>
        /// Dummy implementation of the end method.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndStopStreamingTiltValues(IAsyncResult asyncResult)
        {
            // Must be given the result from the matching begin call so any failure of the stop is
            // raised here.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion
    }
}
