/*
 * Provides a base for a GNSS satellite interface: subclasses implement the device operations,
 * which are mask get/set, streaming start/stop, enabling a satellite, tracking reset and listing
 * the supported types. This class builds the Begin/End asynchronous pairs and the IsSupported
 * checks on top of those operations. Subclasses report streaming progress by assigning
 * CurrentStreamingState, which raises StreamingStateChanged, and they publish satellite data
 * through OnSatellitesUpdate, which raises SatellitesUpdate. Both events keep their handlers in
 * private delegate fields that are updated with lock-free compare-exchange loops. Each End call
 * takes the IAsyncResult returned by the matching Begin call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites
{
    public abstract class BrasatecSatellitesBase : IBrasatecSatellites
    {
        /// <summary>
        /// Starts as Stopped and changes only through the protected setter of
        /// CurrentStreamingState.
        /// </summary>
        private StreamingState _currentStreamingState;
        private EventHandler<StreamingStateChangedEventArgs> _streamingStateChanged;

        public abstract IEnumerable<SatelliteMaskParameterType> ListSupportedSatelliteMaskParameterTypes();

        public abstract ISatelliteMaskParameter CreateSatelliteMaskParameter(SatelliteMaskParameterType satelliteMaskParameterType);

        public abstract SatelliteMask GetSatelliteMask();

        public abstract void SetSatelliteMask(SatelliteMask satelliteMask);

        public abstract void StartSatelliteStreaming();

        public abstract void StopSatelliteStreaming();

        public abstract void SetSatelliteEnabled(ISatellite satellite, bool enabled);

        public abstract IEnumerable<SatelliteType> ListSupportedSatelliteTypes();

        public abstract void ResetSatelliteTracking();

        protected BrasatecSatellitesBase()
        {
            // Assigns the field rather than the property, so construction raises no
            // StreamingStateChanged.
            _currentStreamingState = StreamingState.Stopped;
        }

        public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged
        {
            add
            {
                EventHandler<StreamingStateChangedEventArgs> prev;
                // Builds a new combined delegate and stores it only if the field still holds the
                // list that was read. CompareExchange returns the value it found, so if another
                // thread changed the list in between, sync differs from prev and the loop retries
                // with the newer list.
                var sync = _streamingStateChanged;
                do
                {
                    prev = sync;
                    var next = (EventHandler<StreamingStateChangedEventArgs>)Delegate.Combine(prev, value);
                    sync = System.Threading.Interlocked.CompareExchange(ref _streamingStateChanged, next, prev);
                }
                while (sync != prev);
            }

            remove
            {
                EventHandler<StreamingStateChangedEventArgs> prev;
                var sync = _streamingStateChanged;
                do
                {
                    prev = sync;
                    // Delegate.Remove drops the last occurrence of the handler. It leaves the list
                    // unchanged if the handler is absent, and it yields null once the last handler
                    // is removed.
                    var next = (EventHandler<StreamingStateChangedEventArgs>)Delegate.Remove(prev, value);
                    sync = System.Threading.Interlocked.CompareExchange(ref _streamingStateChanged, next, prev);
                }
                while (sync != prev);
            }
        }

        public StreamingState CurrentStreamingState
        {
            get
            {
                return _currentStreamingState;
            }
            // Raises the event on every assignment, even when the value is unchanged. Handlers run
            // synchronously on the assigning thread before the setter returns.
            protected set
            {
                _currentStreamingState = value;

                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // Copies the list to a local so that the null check and the invocation use the same
            // list, even if a handler is removed concurrently.
            var evnt = _streamingStateChanged;
            if (evnt != null)
            {
                evnt(sender, e);
            }
        }

        private EventHandler<SatelliteUpdateEventArgs> _satellitesUpdate;

        /// <summary>
        /// Declared virtual, unlike StreamingStateChanged. An override that bypasses these
        /// accessors leaves _satellitesUpdate empty, and OnSatellitesUpdate then reaches no
        /// handlers.
        /// </summary>
        public virtual event EventHandler<SatelliteUpdateEventArgs> SatellitesUpdate
        {
            add
            {
                EventHandler<SatelliteUpdateEventArgs> prev;
                var sync = _satellitesUpdate;
                do
                {
                    prev = sync;
                    var next = (EventHandler<SatelliteUpdateEventArgs>)Delegate.Combine(prev, value);
                    sync = System.Threading.Interlocked.CompareExchange(ref _satellitesUpdate, next, prev);
                }
                while (sync != prev);
            }
            remove
            {
                EventHandler<SatelliteUpdateEventArgs> prev;
                var sync = _satellitesUpdate;
                do
                {
                    prev = sync;
                    var next = (EventHandler<SatelliteUpdateEventArgs>)Delegate.Remove(prev, value);
                    sync = System.Threading.Interlocked.CompareExchange(ref _satellitesUpdate, next, prev);
                }
                while (sync != prev);
            }
        }

        /// <summary>
        /// Queries the subclass list on every call and searches it linearly; an empty list gives
        /// false.
        /// </summary>
        public virtual bool IsSupported(SatelliteMaskParameterType saelliteMaskParameterType)
        {
            return ListSupportedSatelliteMaskParameterTypes().Contains(saelliteMaskParameterType);
        }

        public virtual IAsyncResult BeginGetSatelliteMask(AsyncCallback callback, object state)
        {
            // Hands the abstract GetSatelliteMask to AsyncHelper as a delegate;
            // EndGetSatelliteMask later collects its result through AsyncHelper.EndMethod.
            return AsyncHelper.BeginMethod(GetSatelliteMask, callback, state);
        }

        public virtual IAsyncResult BeginGetSatelliteMask(AsyncCallback callback)
        {
            return BeginGetSatelliteMask(callback, null);
        }

        public virtual SatelliteMask EndGetSatelliteMask(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<SatelliteMask>(asyncResult);
        }

        public virtual IAsyncResult BeginSetSatelliteMask(SatelliteMask satelliteMask, AsyncCallback callback, object state)
        {
            // Passes the mask to AsyncHelper together with the method, so SetSatelliteMask
            // receives it when run.
            return AsyncHelper.BeginMethod(SetSatelliteMask, satelliteMask, callback, state);
        }

        public virtual IAsyncResult BeginSetSatelliteMask(SatelliteMask satelliteMask, AsyncCallback callback)
        {
            return BeginSetSatelliteMask(satelliteMask, callback, null);
        }

        public virtual void EndSetSatelliteMask(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginStartSatelliteStreaming(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(StartSatelliteStreaming, callback, state);
        }

        public virtual IAsyncResult BeginStartSatelliteStreaming(AsyncCallback callback)
        {
            return BeginStartSatelliteStreaming(callback, null);
        }

        public virtual void EndStartSatelliteStreaming(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginStopSatelliteStreaming(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(StopSatelliteStreaming, callback, state);
        }

        public virtual IAsyncResult BeginStopSatelliteStreaming(AsyncCallback callback)
        {
            return BeginStopSatelliteStreaming(callback, null);
        }

        public virtual void EndStopSatelliteStreaming(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginSetSatelliteEnabled(ISatellite satellite, bool enabled, AsyncCallback callback, object state)
        {
            // Both the satellite and the enabled flag travel through AsyncHelper as arguments to
            // SetSatelliteEnabled.
            return AsyncHelper.BeginMethod(SetSatelliteEnabled, satellite, enabled, callback, state);
        }

        public virtual IAsyncResult BeginSetSatelliteEnabled(ISatellite satellite, bool enabled, AsyncCallback callback)
        {
            return BeginSetSatelliteEnabled(satellite, enabled, callback, null);
        }

        public virtual void EndSetSatelliteEnabled(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Works like the mask-parameter overload, but checks against ListSupportedSatelliteTypes.
        /// </summary>
        public virtual bool IsSupported(SatelliteType satelliteType)
        {
            return ListSupportedSatelliteTypes().Contains(satelliteType);
        }

        public virtual IAsyncResult BeginResetSatelliteTracking(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(ResetSatelliteTracking, callback, state);
        }

        public virtual IAsyncResult BeginResetSatelliteTracking(AsyncCallback callback)
        {
            return BeginResetSatelliteTracking(callback, null);
        }

        public virtual void EndResetSatelliteTracking(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Called by subclasses when satellite data arrives; this instance is the sender. Event
        /// arguments are created only when at least one handler is attached.
        /// </summary>
        protected void OnSatellitesUpdate(ISatelliteContainer container)
        {
            var evnt = _satellitesUpdate;
            if (evnt != null)
            {
                evnt(this, new SatelliteUpdateEventArgs(container));
            }
        }

        /// <summary>
        /// Always reports the GNSS Satellites interface type, whatever the subclass.
        /// </summary>
        public Brimeto.Brasatec.InterfaceType InterfaceType
        {
            get { return Brimeto.Brasatec.Interfaces.Gnss.InterfaceTypeGnss.Satellites; }
        }
    }
}
