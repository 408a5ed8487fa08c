/*
 * Exposes a GNSS sensor's satellite functions by forwarding each call to a satellites proxy
 * obtained from the driver interface and translating between public types and proxy types. Mask
 * parameter types are translated through MaskParameterTypeMap, proxy parameters are wrapped by
 * ConvertParameterProxyToParameter, and satellite types go through
 * SatelliteAdapter.SatelliteTypeMap. Every operation, the constructor included, first requires the
 * sensor to be Connected and otherwise throws NotConnectedException. Subscribers to
 * SatellitesUpdate are registered with the proxy through a listener bridge container, whose
 * listener copies each satellite update into adapters and enqueues it as event arguments. Calls
 * that change device state are serialized on one lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Gnss.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace App.ElectronicBubble
{

    internal class GnssSatellites : BrasatecSatellitesBase
    {
        /// <summary>
        /// Two-way table between the public mask parameter types and their proxy counterparts.
        /// MapKeyToValue translates outgoing requests and MapValueToKey translates values reported
        /// by the proxy. It lists eight pairs, one for each proxy type handled in
        /// ConvertParameterProxyToParameter.
        /// </summary>
        private class MaskParameterTypeMap : MappingTable<MaskParameterTypeMap, SatelliteMaskParameterType, SatelliteMaskParameterTypeProxy>
        {
            protected override void Fill()
            {
                Add(SatelliteMaskParameterType.TrackGps, SatelliteMaskParameterTypeProxy.TrackGPS);
                Add(SatelliteMaskParameterType.TrackGalileo, SatelliteMaskParameterTypeProxy.TrackGalileo);
                Add(SatelliteMaskParameterType.TrackBeiDou, SatelliteMaskParameterTypeProxy.TrackBeiDou);
                Add(SatelliteMaskParameterType.TrackQzss, SatelliteMaskParameterTypeProxy.TrackQZSS);
                Add(SatelliteMaskParameterType.TrackL2C, SatelliteMaskParameterTypeProxy.TrackL2C);
                Add(SatelliteMaskParameterType.TrackL5, SatelliteMaskParameterTypeProxy.TrackL5);
                Add(SatelliteMaskParameterType.MinimumElevation, SatelliteMaskParameterTypeProxy.MinElevation);
                Add(SatelliteMaskParameterType.TrackGlonass, SatelliteMaskParameterTypeProxy.TrackGLONASS);
            }
        }

        /// <summary>
        /// Receives satellite updates from the proxy and turns them into SatelliteUpdateEventArgs
        /// for the event queue that the listener bridge container assigns.
        /// </summary>
        private class SatelliteUpdateListener : ISatelliteUpdateListenerProxy, IListenerBridge<SatelliteUpdateEventArgs>
        {

            /// <summary>
            /// Event invoke queue
            /// </summary>
            public IEventInvokeQueue<SatelliteUpdateEventArgs> EventInvokeQueue { get; set; }

            /// <summary>
            /// Event handler
            /// </summary>
            public EventHandler<SatelliteUpdateEventArgs> EventHandler { get; set; }


            /// <summary>
            /// Each satellite is wrapped from its clone() result, not from the instance passed into
            /// the callback. The container is built before the queue is checked, so with no queue
            /// assigned the update is converted and then dropped.
            /// </summary>
            public override void onSatelliteUpdate(SatelliteUpdateProxy satelliteUpdate)
            {
                var updateSatellites = new SatelliteContainer();
                foreach (var satelliteProxy in satelliteUpdate.getSatelliteContainer().getSatellites())
                    updateSatellites.Add(new SatelliteAdapter(satelliteProxy.clone()));
                // The property is read once into a local so the null check and Enqueue use the
                // same queue even if the property is reassigned in between.
                var queue = EventInvokeQueue;
                if (null == queue)
                    return;
                queue.Enqueue(new SatelliteUpdateEventArgs(updateSatellites));
            }
        }

        /// <summary>
        /// Serializes SetSatelliteMask, the streaming start and stop, and SetSatelliteEnabled. The
        /// read operations and ResetSatelliteTracking do not take this lock.
        /// </summary>
        private readonly object _mutex = new object();

        private readonly ProxyGnssSensor _sensor;

        private readonly IBrasatecSatellitesProxy _brasatecSatellitesProxy;

        private IEnumerable<ISatelliteMaskParameter> _currentMaskParameters;

        /// <summary>
        /// Handles subscriber registration for SatellitesUpdate. It is given the sensor and the
        /// proxy's add and remove listener methods so it can attach and detach
        /// SatelliteUpdateListener instances itself.
        /// </summary>
        private readonly ListenerBridgeContainer<SatelliteUpdateEventArgs, SatelliteUpdateListener> _updateListenerBridgeContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="GnssSatellites"/> class.
        /// </summary>
        /// <param name="brasatecInterfaceProxy">the interface for creation</param>
        /// <exception cref="NotConnectedException">If the sensor is not connected.</exception>
        public GnssSatellites(ProxyGnssSensor proxyGnssSensor, IBrasatecInterfaceProxy brasatecInterfaceProxy)
        {
            _sensor = proxyGnssSensor;
            // Checked before any proxy is requested, so a disconnected sensor yields no half-built
            // instance.
            if (_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            _brasatecSatellitesProxy = IBrasatecSatellitesProxy.getBrasatecSatellites(brasatecInterfaceProxy);
            _updateListenerBridgeContainer =
                new ListenerBridgeContainer<SatelliteUpdateEventArgs, SatelliteUpdateListener>(proxyGnssSensor,
                    _brasatecSatellitesProxy.addSatelliteUpdateListener, _brasatecSatellitesProxy.removeSatelliteUpdateListener);
        }

        /// <summary>
        /// Add and remove are passed straight to the bridge container, which owns the listener
        /// registration with the proxy.
        /// </summary>
        public override event EventHandler<SatelliteUpdateEventArgs> SatellitesUpdate
        {
            add { _updateListenerBridgeContainer.Add(value); }
            remove { _updateListenerBridgeContainer.Remove(value); }
        }

        #region ISatellites Members

        /// <summary>
        /// This is an iterator, so the connection check and the proxy call run only when
        /// enumeration starts, not when the method is called. A caller that stores the sequence and
        /// enumerates it later is checked at that later time.
        /// </summary>
        public override IEnumerable<SatelliteMaskParameterType> ListSupportedSatelliteMaskParameterTypes()
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            foreach (
                var satelliteMaskParameterType in _brasatecSatellitesProxy.listSupportedSatelliteMaskParameterTypes())
                yield return MaskParameterTypeMap.Map.MapValueToKey(satelliteMaskParameterType);
        }

        public override ISatelliteMaskParameter CreateSatelliteMaskParameter(
            SatelliteMaskParameterType satelliteMaskParameterType)
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            // The supported types are fetched from the proxy on every call, so an unsupported type
            // fails here with ArgumentException before any proxy parameter is created.
            if(!(ListSupportedSatelliteMaskParameterTypes().Contains(satelliteMaskParameterType)))
                throw new ArgumentException("Unsupported satellite mask parameter type", "satelliteMaskParameterType");
            return ConvertParameterProxyToParameter(_brasatecSatellitesProxy.createSatelliteMaskParameter(MaskParameterTypeMap.Map.MapKeyToValue(satelliteMaskParameterType)));
        }

        /// <summary>
        /// Chooses the wrapper class from the proxy's own reported type. For example, a proxy
        /// reporting TrackQZSS becomes a QzssTrackParameter. A type with no case throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static ISatelliteMaskParameter ConvertParameterProxyToParameter(ISatelliteMaskParameterProxy satelliteMaskParameterProxy)
        {
            switch (satelliteMaskParameterProxy.getType())
            {
                case SatelliteMaskParameterTypeProxy.MinElevation:
                    return new SatelliteMaskMinElevationAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackGPS:
                    return new SatelliteMaskTrackGpsAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackGLONASS:
                    return new GlonassTrackParameter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackGalileo:
                    return new SatelliteMaskTrackGalileoAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackBeiDou:
                    return new SatelliteMaskTrackBeiDouAdapter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackQZSS:
                    return new QzssTrackParameter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackL2C:
                    return new L2CTrackParameter(satelliteMaskParameterProxy);
                case SatelliteMaskParameterTypeProxy.TrackL5:
                    return new L5TrackParameter(satelliteMaskParameterProxy);
                default:
                    throw new ArgumentOutOfRangeException("satelliteMaskParameterProxy");
            }
        }

        public override SatelliteMask GetSatelliteMask()
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            // The whole mask is read from the device on each call. If any single parameter cannot
            // be converted, the exception aborts the call and no partial mask is returned.
            var satelliteMaskParameterVectorProxy = _brasatecSatellitesProxy.getSatelliteMask().getParameters();
            var satelliteMaskParameters = new List<ISatelliteMaskParameter>();
            foreach (
                var satelliteMaskParameterProxy in
                    satelliteMaskParameterVectorProxy)
                satelliteMaskParameters.Add(ConvertParameterProxyToParameter(satelliteMaskParameterProxy));
            return new SatelliteMask(satelliteMaskParameters);
        }

        /// <summary>
        /// Builds a fresh SatelliteMaskProxy holding exactly the given parameters and sends it as
        /// one unit. The mask passed in replaces the device's mask rather than being merged with
        /// it.
        /// </summary>
        public override void SetSatelliteMask(SatelliteMask satelliteMask)
        {
            lock (_mutex)
            {
                if (_sensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                _currentMaskParameters = satelliteMask.Parameters;
                var satelliteMaskProxy = new SatelliteMaskProxy();
                foreach (var satelliteMaskParameter in satelliteMask.Parameters)
                {
                    // Only parameters that expose an ISatelliteMaskParameterProxy can be
                    // forwarded. Any other parameter throws ArgumentException before
                    // setSatelliteMask is reached, so the device mask stays unchanged even if
                    // earlier parameters were already collected.
                    var proxyParameter = satelliteMaskParameter as IProxyObjectHolder<ISatelliteMaskParameterProxy>;
                    if (null != proxyParameter)
                        satelliteMaskProxy.addParameter(proxyParameter.ProxyObject);
                    else
                        throw new ArgumentException("Unknown parameter subclass", "satelliteMask");
                }
                _brasatecSatellitesProxy.setSatelliteMask(satelliteMaskProxy);
            }
        }

        public override void StartSatelliteStreaming()
        {
            lock (_mutex)
            {
                if (_sensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                // The state shows STARTING while the proxy call runs. On success it becomes
                // STARTED. On any exception it becomes STOPPED, and the bare throw rethrows the
                // original exception with its stack trace.
                CurrentStreamingState = StreamingState.STARTING;
                try
                {
                    _brasatecSatellitesProxy.startSatelliteStreaming();
                    CurrentStreamingState = StreamingState.STARTED;
                }
                catch (Exception)
                {
                    CurrentStreamingState = StreamingState.STOPPED;
                    throw;
                }
            }
        }

        public override void StopSatelliteStreaming()
        {
            lock (_mutex)
            {
                if (_sensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                // Mirrors StartSatelliteStreaming. A failed stop puts the state back to STARTED,
                // since the streaming is treated as still running.
                CurrentStreamingState = StreamingState.STOPPING;
                try
                {
                    _brasatecSatellitesProxy.stopSatelliteStreaming();
                    CurrentStreamingState = StreamingState.STOPPED;
                }
                catch (Exception)
                {
                    CurrentStreamingState = StreamingState.STARTED;
                    throw;
                }
            }
        }

        public override void SetSatelliteEnabled(ISatellite satellite, bool enabled)
        {
            lock (_mutex)
            {
                if (_sensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                // The satellite must expose its ISatelliteProxy, because the proxy call needs that
                // object. Any other ISatellite implementation throws ArgumentException.
                var proxyDesc = satellite as IProxyObjectHolder<ISatelliteProxy>;
                if (null != proxyDesc)
                    _brasatecSatellitesProxy.setSatelliteEnabled(proxyDesc.ProxyObject, enabled);
                else
                    throw new ArgumentException("Unknown satellite subclass", "satellite");
            }
        }

        /// <summary>
        /// This is also a lazy iterator: the connection check runs on first enumeration. Each type
        /// the proxy reports is translated back to the public SatelliteType through the map owned
        /// by SatelliteAdapter.
        /// </summary>
        public override IEnumerable<SatelliteType> ListSupportedSatelliteTypes()
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            foreach (
                var satelliteType in _brasatecSatellitesProxy.listSupportedSatelliteTypes())
            {
                yield return SatelliteAdapter.SatelliteTypeMap.Map.MapValueToKey(satelliteType);
            }
        }

        /// <summary>
        /// Unlike the iterators, this is checked immediately on call. It does not take the lock, so
        /// it may run while a streaming change is in progress.
        /// </summary>
        public override void ResetSatelliteTracking()
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            _brasatecSatellitesProxy.resetSatelliteTracking();
        }

        #endregion
    }
}
