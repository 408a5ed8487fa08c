using System;

using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// This is the interface for instruments that can provide instrument tilt angles and sensor temperatures.
    /// This interface is hardware dependent and not all total stations support it.
    /// </summary>
    public abstract class BrasatecIdleAnglesBase : IBrasatecIdleAngles
    {
        #region [Data Members]

        /// <summary>
        /// Inner field for <see cref="CurrentStreamingState" />.
        /// </summary>
        private StreamingState _currentStreamingState;

        #endregion

        #region [Events]
        
        /// <inheritdoc />
        public abstract SphericalAngles GetIdleAngles();

        /// <summary>
        /// This method starts streaming idle angles from the total station.
        /// If the driver/instrument does not support this functionality, a CommandNotSupportedException is thrown.
        /// </summary>
        public abstract void StartStreamingIdleAngles();

        /// <summary>
        /// This method stops any instrument idle angles stream that may be running.
        /// If the driver/instrument does not support this functionality, a CommandNotSupportedException is thrown.
        /// </summary>
        public abstract void StopStreamingIdleAngles();

        #endregion

        #region [Constructor]

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected BrasatecIdleAnglesBase()
        {
            // Streaming starts out as Stopped, and no event is raised because the field is set
            // directly rather than through the property.
            _currentStreamingState = StreamingState.Stopped;
        }

        #endregion

        #region [Event Handling]

        /// <inheritdoc />
        public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <inheritdoc />
        public StreamingState CurrentStreamingState
        {
            get
            {
                return _currentStreamingState;
            }

            // Only derived drivers change the state, typically when streaming starts or stops on
            // the instrument.
            protected set
            {
                _currentStreamingState = value;
                // The event is raised on every assignment, even when the new value equals the old
                // one, so handlers may see repeated states.
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        /// <inheritdoc />
        public virtual event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;

        /// <summary>
        /// This method raises the StreamingStateChanged event.
        /// </summary>
        /// <param name="sender"> Object invoking the event handler. </param>
        /// <param name="e"> Streaming state. </param>
        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // Copying the delegate first means a handler that unsubscribes between the null check
            // and the call cannot cause a NullReferenceException.
            EventHandler<StreamingStateChangedEventArgs> temp = StreamingStateChanged;
            if (temp != null)
            {
                temp(sender, e);
            }
        }

        /// <summary>
        /// This method sends out the instrument idle angles to other components that have registered for them.
        /// </summary>
        /// <param name="sender"> Object invoking the event handler. </param>
        /// <param name="e"> New idle angles based on the notification from the instrument. </param>
        protected virtual void OnIdleAnglesChanged(object sender, IdleAnglesEventArgs e)
        {
            // The same copy-then-invoke pattern is used here; drivers call this, possibly from a
            // background thread, when new angles arrive.
            EventHandler<IdleAnglesEventArgs> temp = IdleAnglesChanged;
            if (temp != null)
            {
                temp(sender, e);
            }
        }

        #endregion

        #region [IBrasatecInterface]

        /// <inheritdoc />
        public InterfaceType InterfaceType
        {
            get
            {
                return InterfaceTypeTotalStation.IdleAngles;
            }
        }

        #endregion

        public virtual IAsyncResult BeginGetIdleAngles(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetIdleAngles, callback, state);
        }

        public virtual IAsyncResult BeginGetIdleAngles(AsyncCallback callback)
        {
            return BeginGetIdleAngles(callback, null);
        }

        public virtual SphericalAngles EndGetIdleAngles(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<SphericalAngles>(asyncResult);
        }

        public virtual IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback, object state)
        {
            // Start is only a request to the instrument; CurrentStreamingState changes only when
            // the driver sets it.
            return AsyncHelper.BeginMethod(StartStreamingIdleAngles, asyncCallback, state);
        }

        public virtual IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback)
        {
            return BeginStartStreamingIdleAngles(asyncCallback, null);
        }

        public virtual void EndStartStreamingIdleAngles(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback, object state)
        {
            // Stopping goes through the same wrapper, so a CommandNotSupportedException from the
            // driver surfaces at EndStopStreamingIdleAngles.
            return AsyncHelper.BeginMethod(StopStreamingIdleAngles, asyncCallback, state);
        }

        public virtual IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback)
        {
            return BeginStopStreamingIdleAngles(asyncCallback, null);
        }

        public virtual void EndStopStreamingIdleAngles(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
