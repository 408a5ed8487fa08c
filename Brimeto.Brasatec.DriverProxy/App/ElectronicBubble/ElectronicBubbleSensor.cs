/*
 * Adapts a proxy-side electronic bubble (tilt sensor) to the BrasatecElectronicBubbleBetaBase API.
 * Each public method first requires the parent sensor to be Connected, then forwards to the bubble
 * proxy and converts proxy results into wrapper types: tilt values, enums through the two mapping
 * tables, and calibration seconds into a DateTime. Starting and stopping streaming move
 * StreamingState through a transitional value, then set a final value that depends on whether the
 * proxy call threw. Event subscriptions go through ListenerBridgeContainer instances, and the
 * nested listener classes turn proxy callbacks into event args placed on an EventInvokeQueue.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Gnss.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble;

namespace App.ElectronicBubble
{
    internal class ElectronicBubbleSensor : BrasatecElectronicBubbleBetaBase
    {
        /// <summary>
        /// Parent sensor whose ConnectionState gates every call in this class; it is also handed to
        /// both listener containers.
        /// </summary>
        private readonly ProxyGnssSensor m_sensor;
        private readonly IBrasatecElectronicBubbleProxy m_brasatecElectronicBubbleProxy;

        private ListenerBridgeContainer<TiltValuesChangedEventArgs, TiltValuesListener> m_TiltValuesChangedEvent;
        private ListenerBridgeContainer<ElectronicBubbleStateChangedEventArgs,ElectronicBubbleStateListener>m_ElectronicBubbleStateChangedEvent ;

        /// <summary>
        /// The initial bubble state is read in the base initializer through its own
        /// getBrasatecElectronicBubble call, before the body runs. It is mapped from the proxy enum
        /// to the wrapper enum with MapValueToKey.
        /// </summary>
        public ElectronicBubbleSensor(ProxyGnssSensor parent, IBrasatecInterfaceProxy iBrasatecInterfaceProxy) : base(MappingTable<ElectronicBubbleStateMap, ElectronicBubbleState, ElectronicBubbleStateProxy>.Map.MapValueToKey(IBrasatecElectronicBubbleProxy.getBrasatecElectronicBubble(iBrasatecInterfaceProxy).getElectronicBubbleState()))
        {
            m_sensor = parent;
            // Throws NotConnectedException before any listener container is created, so a
            // disconnected sensor never gets event wiring.
            if (m_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            m_brasatecElectronicBubbleProxy = IBrasatecElectronicBubbleProxy.getBrasatecElectronicBubble(iBrasatecInterfaceProxy);
            // Each container receives the proxy's add and remove methods as delegates, which lets
            // it register and unregister its listener type with the proxy.
            m_TiltValuesChangedEvent = new ListenerBridgeContainer<TiltValuesChangedEventArgs, TiltValuesListener>(
                m_sensor, 
                m_brasatecElectronicBubbleProxy.addTiltValuesListener, 
                m_brasatecElectronicBubbleProxy.removeTiltValuesListener
               );
            m_ElectronicBubbleStateChangedEvent = new ListenerBridgeContainer<ElectronicBubbleStateChangedEventArgs, ElectronicBubbleStateListener>(
                    m_sensor,
                    m_brasatecElectronicBubbleProxy.addElectronicBubbleStateListener, 
                    m_brasatecElectronicBubbleProxy.removeElectronicBubbleStateListener); ;

        }

        public override TiltValues GetTiltValues()
        {
            if (m_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // The proxy object is read once, and X and Y are copied from it into a new wrapper
            // TiltValues.
            var iTiltValues = m_brasatecElectronicBubbleProxy.getTiltValues();

            return new TiltValues()
            {
                X = iTiltValues.getX(),
                Y = iTiltValues.getY()
            };
        }

        public override void StartStreamingTiltValues()
        {
            if (m_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // Starting is set before the proxy call. On failure the state falls back to Missing
            // and the exception is rethrown with "throw;", which keeps the original stack trace;
            // on success it becomes Active.
            StreamingState = StreamingState.Starting;
            try
            {
                m_brasatecElectronicBubbleProxy.startStreamingTiltValues();
            }
            catch (Exception)
            {
                StreamingState = StreamingState.Missing;
                throw;
            }
            StreamingState = StreamingState.Active;
        }

        public override void StartStreamingTiltValues(TiltRate tiltRate)
        {
            if (m_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            StreamingState = StreamingState.Starting;
            try
            {
                // The wrapper rate is converted to the proxy rate through TiltRateMap, for example
                // TiltRate.FiveHz becomes TiltRate_FiveHz.
                m_brasatecElectronicBubbleProxy.startStreamingTiltValues(MappingTable<TiltRateMap, TiltRate, TiltRateProxy>.Map.MapKeyToValue(tiltRate));
            }
            catch (Exception)
            {
                StreamingState = StreamingState.Missing;
                throw;
            }
            StreamingState = StreamingState.Active;
        }

        /// <summary>
        /// Both accessors delegate to the container, so subscribing or unsubscribing is handled by
        /// the container rather than by a local delegate field.
        /// </summary>
        public override event EventHandler<ElectronicBubbleStateChangedEventArgs> ElectronicBubbleStateChanged
        {
            add
            {
                m_ElectronicBubbleStateChangedEvent.Add(value);
            }

            remove
            {
                m_ElectronicBubbleStateChangedEvent.Remove(value);
            }
        }

        public override event EventHandler<TiltValuesChangedEventArgs> TiltValuesChanged
        {
            add
            {
                m_TiltValuesChangedEvent.Add(value);
            }

            remove
            {
                m_TiltValuesChangedEvent.Remove(value);
            }
        }

        public override void StopStreamingTiltValues()
        {
            if (m_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // Mirrors the start logic in reverse. If stopping fails, the state returns to Active
            // because the proxy call did not complete; on success it becomes Missing.
            StreamingState = StreamingState.Stopping;
            try
            {
                m_brasatecElectronicBubbleProxy.stopStreamingTiltValues();
            }
            catch (Exception)
            {
                StreamingState = StreamingState.Active;
                throw;
            }
            StreamingState = StreamingState.Missing;
        }

        public override CalibrationAgeInformation GetCalibrationAgeInformation()
        {
            if (m_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // getLastCalibration is treated as a count of seconds after 1970-01-01 00:00:00. For
            // example, 86400 gives 1970-01-02 00:00:00. The DateTime built here has Kind
            // Unspecified.
            CalibrationAgeInformationProxy iCalArgeInfo = m_brasatecElectronicBubbleProxy.getCalibrationAgeInformation();

            return new CalibrationAgeInformation(
                new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(iCalArgeInfo.getLastCalibration()),
                (int)iCalArgeInfo.getCalibrationAgeLimit());
        }

        public override void SetCalibrationAgeLimit(int calibrationAgeLimit)
        {
            if (m_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // The value is passed to the proxy unchanged, with no range check on this side.
            m_brasatecElectronicBubbleProxy.setCalibrationAgeLimit(calibrationAgeLimit);
        }

        #region ToWrapperConversions
        /// <summary>
        /// Pairs each of the three wrapper states with a proxy state. It is used proxy-to-wrapper
        /// via MapValueToKey, both in the constructor and in the state listener.
        /// </summary>
        private class ElectronicBubbleStateMap
            :MappingTable<ElectronicBubbleStateMap, ElectronicBubbleState, ElectronicBubbleStateProxy>
        {
            protected override void Fill() 
            {
                Add(ElectronicBubbleState.Ok,ElectronicBubbleStateProxy.EBS_Ok);
                Add(ElectronicBubbleState.NeedsCalibration, ElectronicBubbleStateProxy.EBS_NeedsCalibration);
                Add(ElectronicBubbleState.CalibrationExpired, ElectronicBubbleStateProxy.EBS_CalibrationExpired);
            }
        }

        /// <summary>
        /// Used only wrapper-to-proxy via MapKeyToValue when starting streaming at a given rate.
        /// </summary>
        private class TiltRateMap
            :MappingTable<TiltRateMap, TiltRate, TiltRateProxy>
        {
            protected override void Fill()
            {
                Add(TiltRate.OneHz, TiltRateProxy.TiltRate_OneHz);
                Add(TiltRate.FiveHz, TiltRateProxy.TiltRate_FiveHz);
                Add(TiltRate.TenHz, TiltRateProxy.TiltRate_TenHz);
            }
        }
        #endregion

        /// <summary>
        /// Receives proxy tilt callbacks and converts them into TiltValuesChangedEventArgs.
        /// EventHandler is not read in this class.
        /// </summary>
        private class TiltValuesListener : ITiltValuesListenerProxy, IListenerBridge<TiltValuesChangedEventArgs>
        {
            public IEventInvokeQueue<TiltValuesChangedEventArgs> EventInvokeQueue { get; set; }
            public EventHandler<TiltValuesChangedEventArgs> EventHandler { get; set; }

            public override void onTiltValuesUpdate(TiltValuesUpdateProxy tiltValueUpdate)
            {
                var tiltValues = tiltValueUpdate.getTiltValues();

                // The queue is copied into a local, so a concurrent reset to null between the
                // check and Enqueue cannot cause a NullReferenceException. When no queue is set,
                // the update is dropped.
                var iq = EventInvokeQueue;

                if (iq == null)
                    return;

                iq.Enqueue(new TiltValuesChangedEventArgs(
                    new TiltValues()
                    {
                        X = tiltValues.getX(),
                        Y = tiltValues.getY()
                    }));

            }
        }

        /// <summary>
        /// Receives proxy state callbacks and converts them into
        /// ElectronicBubbleStateChangedEventArgs.
        /// </summary>
        private class ElectronicBubbleStateListener : IElectronicBubbleStateListenerProxy, IListenerBridge<ElectronicBubbleStateChangedEventArgs>
        {
            public IEventInvokeQueue<ElectronicBubbleStateChangedEventArgs> EventInvokeQueue { get; set; }
            public EventHandler<ElectronicBubbleStateChangedEventArgs> EventHandler { get; set; }

            public override void onElectronicBubbleStateUpdate(ElectronicBubbleStateUpdateProxy electronicBubbleStateUpdate)
            {
                // Same local-copy pattern as the tilt listener: with no queue attached, the state
                // update is discarded.
                var iq = EventInvokeQueue;

                if (iq == null)
                    return;

                // The proxy state is mapped back to the wrapper enum through
                // ElectronicBubbleStateMap before the event args are queued.
                iq.Enqueue(new ElectronicBubbleStateChangedEventArgs(MappingTable<ElectronicBubbleStateMap, ElectronicBubbleState, ElectronicBubbleStateProxy>.Map.MapValueToKey(electronicBubbleStateUpdate.getElectronicBubbleState())));
            }
        }
    }
}
