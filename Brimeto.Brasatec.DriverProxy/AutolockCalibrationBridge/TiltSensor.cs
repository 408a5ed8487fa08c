/*
 * Adapts the device's tilt proxy: it reads the current tilt and the supported states, starts and
 * stops streaming of tilt values, and turns device notifications into .NET events. The nested
 * TiltStateMapping converts TiltStateProxy values to TiltState for both the direct reads and the
 * listeners. Subscriptions go through two ListenerBridgeContainer instances built from the proxy's
 * add and remove listener methods. The listeners queue event args instead of calling handlers
 * directly.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.DriverCommon.Interfaces.Tilt;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Tilt;
using System.Linq;

namespace AutolockCalibrationBridge
{
    /// <summary>
    /// Adapts the device's tilt proxy to BrasatecTiltBase, translating device tilt states to public
    /// TiltState values and forwarding device notifications to .NET event subscribers.
    /// </summary>
    internal class TiltSensor : BrasatecTiltBase
	{
		#region Members

		private readonly TotalStationSensor deviceImpl;
        private readonly IBrasatecTiltProxy tilt;
		// Notification Listeners
        private readonly ListenerBridgeContainer<TiltChangedEventArgs, TiltChangedListener> m_TiltChangedListenerBridgeContainer;
        private readonly ListenerBridgeContainer<TiltStateChangedEventArgs, TiltStateChangedListener> m_TiltStateChangedListenerBridgeContainer;

		#endregion

		#region Construction

		public TiltSensor(TotalStationSensor deviceImpl, IBrasatecInterfaceProxy proxy)
		{
            this.deviceImpl = deviceImpl;
			if (deviceImpl.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

            tilt = IBrasatecTiltProxy.getBrasatecTilt(proxy);
			// Each container gets the device and the proxy's add and remove methods for one
			// listener type. The event accessors below reach these only through Add and Remove.
			m_TiltChangedListenerBridgeContainer = new ListenerBridgeContainer<TiltChangedEventArgs, TiltChangedListener>(deviceImpl, tilt.addTiltChangedListener, tilt.removeTiltChangedListener);
			m_TiltStateChangedListenerBridgeContainer = new ListenerBridgeContainer<TiltStateChangedEventArgs, TiltStateChangedListener>(deviceImpl, tilt.addTiltStateChangedListener, tilt.removeTiltStateChangedListener);
		}

		#endregion
        
        #region BrasatecTiltBase

        /// <summary>
        /// Subscribing and unsubscribing go straight to the container, with no connection check.
        /// </summary>
        public override event EventHandler<TiltChangedEventArgs> TiltChanged
		{
			add { m_TiltChangedListenerBridgeContainer.Add(value); }
			remove { m_TiltChangedListenerBridgeContainer.Remove(value); }
		}

        public override event EventHandler<TiltStateChangedEventArgs> TiltStateChanged
		{
			add { m_TiltStateChangedListenerBridgeContainer.Add(value); }
			remove { m_TiltStateChangedListenerBridgeContainer.Remove(value); }
		}

        public override System.Collections.Generic.IEnumerable<TiltState> ListSupportedTiltStates()
		{
			if (deviceImpl.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			var tiltStateSupported = tilt.listSupportedTiltStates();
			// Select is deferred. The connection check above runs when the method is called, but
			// each proxy state is mapped only when the caller enumerates the result, and mapped
			// again on every enumeration.
			return tiltStateSupported.Select(s => TiltStateMapping.Map.MapValueToKey(s));
		}

        public override LevelTilt GetTilt()
		{
			if (deviceImpl.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			// Only the state is translated; trunnion and sighting go into LevelTilt unchanged.
			var tiltState = tilt.getTilt();
            
            return new LevelTilt(TiltStateMapping.Map.MapValueToKey(tiltState.getTiltState()),
                                 tiltState.getTrunnion(),
                                 tiltState.getSighting());
		}

		#region Streaming Values

        public override void StartStreamingTiltValues()
		{
			// Checked before StreamingState changes, so a call on a disconnected sensor throws
			// without altering the streaming state.
			if (deviceImpl.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			// StreamingState moves to StartInProgress, then to PerformingStreaming once the device
			// call returns. If the call throws, it is set to NotStreaming and the exception is
			// rethrown to the caller.
			try
			{
				StreamingState = StreamingState.StartInProgress;
				tilt.startStreamingTiltValues();
				StreamingState = StreamingState.PerformingStreaming;
			}
			catch (Exception)
			{
				StreamingState = StreamingState.NotStreaming;
				throw;
			}
		}

        public override void StopStreamingTiltValues()
		{
			if (deviceImpl.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			// Mirrors the start sequence: StopInProgress, then NotStreaming. If the device call
			// throws, StreamingState is set to PerformingStreaming and the exception is rethrown.
			try
			{
				StreamingState = StreamingState.StopInProgress;
				tilt.stopStreamingTiltValues();
				StreamingState = StreamingState.NotStreaming;
			}
			catch (Exception)
			{
				StreamingState = StreamingState.PerformingStreaming;
				throw;
			}
		}

		#endregion

		/// <summary>
		/// Five one-to-one pairs. GetTilt, ListSupportedTiltStates and both listeners all map
		/// through this one table, so a change here affects every one of them.
		/// </summary>
		private class TiltStateMapping : MappingTable<TiltStateMapping, TiltState, TiltStateProxy>
		{
            protected override void Fill()
			{
                Add(TiltState.Ok, TiltStateProxy.TS_Ok);
                Add(TiltState.Checking, TiltStateProxy.TS_Checking);
                Add(TiltState.OutsideCompensationRange, TiltStateProxy.TS_OutsideCompensationRange);
                Add(TiltState.NoTilt, TiltStateProxy.TS_NoTilt);
                Add(TiltState.Error, TiltStateProxy.TS_Error);
			}
		}

        private class TiltChangedListener : ITiltChangedListenerProxy, IListenerBridge<TiltChangedEventArgs>
        {
            private SensorBase _mDevice;
            public SensorBase Sensor
            {
                get { return _mDevice; }
                set { _mDevice = value; }
            }

            private IEventInvokeQueue<TiltChangedEventArgs> _mEventQueue;
            public IEventInvokeQueue<TiltChangedEventArgs> EventInvokeQueue
            {
                get { return _mEventQueue; }
                set { _mEventQueue = value; }
            }

            private EventHandler<TiltChangedEventArgs> _mEventHandler;
            public EventHandler<TiltChangedEventArgs> EventHandler
            {
                get { return _mEventHandler; }
                set { _mEventHandler = value; }
            }

            public override void tiltChanged(TiltChangedEventProxy tiltChangedEvent)
            {
                LevelTiltProxy levelTilt = tiltChangedEvent.getTilt();
                
                // Copied to a local so that the null check and Enqueue use the same reference.
                // With no queue set, the notification is simply dropped.
                var eventQueue = EventInvokeQueue;
                if (eventQueue == null)
                    return;

                // Builds a LevelTilt with its state mapped through TiltStateMapping. Handlers are
                // not called here; they receive the args later through the queue.
                eventQueue.Enqueue(new TiltChangedEventArgs(new LevelTilt(TiltStateMapping.Map.MapValueToKey(levelTilt.getTiltState()),
               		                                                      levelTilt.getTrunnion(),
                        	                                              levelTilt.getSighting())));
            }
        }

        /// <summary>
        /// Follows the same pattern as TiltChangedListener, for state-only notifications, but has
        /// no Sensor property.
        /// </summary>
        private class TiltStateChangedListener : ITiltStateChangedListenerProxy, IListenerBridge<TiltStateChangedEventArgs>
        {
            private IEventInvokeQueue<TiltStateChangedEventArgs> _mEventQueue;
            public IEventInvokeQueue<TiltStateChangedEventArgs> EventInvokeQueue
            {
                get { return _mEventQueue; }
                set { _mEventQueue = value; }
            }

            private EventHandler<TiltStateChangedEventArgs> _mEventHandler;
            public EventHandler<TiltStateChangedEventArgs> EventHandler
            {
                get { return _mEventHandler; }
                set { _mEventHandler = value; }
            }

            public override void tiltStateChanged(TiltStateChangedEventProxy tiltStateChangedEvent)
            {
                var eventQueue = EventInvokeQueue;
                if (eventQueue == null)
                    return;
   
                // Only the state travels in this event, mapped as in GetTilt; for example,
                // TS_OutsideCompensationRange arrives as TiltState.OutsideCompensationRange.
                eventQueue.Enqueue(new TiltStateChangedEventArgs(TiltStateMapping.Map.MapValueToKey(tiltStateChangedEvent.getTiltState())));
            }
        }

        #endregion
    }
}
