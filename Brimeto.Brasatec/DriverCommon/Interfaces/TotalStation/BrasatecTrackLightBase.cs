/*
 * Gives drivers a partial IBrasatecTrackLight. Subclasses list the supported states, read the
 * current state and set it, and the base supplies IsSupported and the Begin/End asynchronous
 * pairs. Each Begin method hands its synchronous method to AsyncHelper.BeginMethod, along with the
 * new state when setting. Each End method collects the outcome through AsyncHelper.EndMethod, so
 * it should receive the IAsyncResult from its own Begin call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// This is the interface to control the TST track light | the DI20 device.
    /// This interface is hardware dependent and is not supported by every instrument.
    /// </summary>
    public abstract class BrasatecTrackLightBase : IBrasatecTrackLight
    {
        public abstract IEnumerable<TrackLightState> ListSupportedTrackLightStates();

        public abstract TrackLightState GetTrackLightState();

        public abstract void SetTrackLightState(TrackLightState state);

        /// <summary>
        /// Calls ListSupportedTrackLightStates anew each time, and an empty list gives false for
        /// any state.
        /// </summary>
        public virtual bool IsSupported(TrackLightState state)
        {
            return ListSupportedTrackLightStates().Contains(state);
        }

        /// <summary>
        /// Here state is the caller's asynchronous user object, not a TrackLightState.
        /// </summary>
        public virtual IAsyncResult BeginGetTrackLightState(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetTrackLightState, callback, state);
        }

        public virtual IAsyncResult BeginGetTrackLightState(AsyncCallback callback)
        {
            return BeginGetTrackLightState(callback, null);
        }

        public virtual TrackLightState EndGetTrackLightState(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<TrackLightState>(asyncResult);
        }

        /// <summary>
        /// trackLightState is passed on to SetTrackLightState, while state stays the asynchronous
        /// user object.
        /// </summary>
        public virtual IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(SetTrackLightState, trackLightState, callback, state);
        }

        public virtual IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback)
        {
            return BeginSetTrackLightState(trackLightState, callback, null);
        }

        public virtual void EndSetTrackLightState(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public InterfaceType InterfaceType
        {
            get
            {
                return InterfaceTypeTotalStation.TrackLight;
            }
        }
    }
}
