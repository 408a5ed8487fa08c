/*
 * Adapts a connected GNSS proxy's NMEA output interface to the driver-common NMEA output API. Each
 * public method first checks that the sensor is connected and throws NotConnectedException if it
 * is not. It then translates port enums through NmeaDevicePortMap and calls the proxy. Event
 * subscribers attach through a listener bridge built over the proxy's add and remove listener
 * methods. Settings objects come from CreateNmeaOutputSettings and are handed back through
 * ConfigureNmeaOutput.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.NMEA;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Gnss.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput;
using NmeaDevicePort = Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput.NmeaDevicePort;

namespace App.ElectronicBubble
{
    internal class NmeaOutputSensor : BrasatecNmeaOutputBetaBase
    {
        private readonly ProxyGnssSensor _proxyGnssSensor;
        private readonly IBrasatecNmeaOutputProxy _brasatecNmeaOutputProxy;
        private INmeaOutputSettings _nmeaOutputSettings;
        private ListenerBridgeContainer<NmeaOutputEventArgs, NmeaOutputListener> _nmeaOutputEventBridge;

        public NmeaOutputSensor(ProxyGnssSensor brasatecGnssSensor, IBrasatecInterfaceProxy brasatecInterface)
        {
            _proxyGnssSensor = brasatecGnssSensor;
            if(_proxyGnssSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            _brasatecNmeaOutputProxy = IBrasatecNmeaOutputProxy.getBrasatecNmeaOutput(brasatecInterface);
            // The bridge is given the proxy's add and remove listener methods as delegates, so
            // registering listeners with the proxy is left to the bridge.
            _nmeaOutputEventBridge = new ListenerBridgeContainer<NmeaOutputEventArgs, NmeaOutputListener>(brasatecGnssSensor,
                    _brasatecNmeaOutputProxy.addNmeaOutputListener, _brasatecNmeaOutputProxy.removeNmeaOutputListener);
        }

        public override event EventHandler<NmeaOutputEventArgs> NmeaOutputEvent
        {
            // Handlers are not stored on this class; both accessors forward to the bridge.
            add { _nmeaOutputEventBridge.Add(value); }
            remove { _nmeaOutputEventBridge.Remove(value); }
        }

        public override IEnumerable<NmeaDevicePort> ListSupportedNmeaDevicePort()
        {
            if(_proxyGnssSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            // The connection check runs when this method is called, but Select is deferred, so
            // each enumeration of the result maps the proxy values back to NmeaDevicePort again.
            return _brasatecNmeaOutputProxy.listSupportedNmeaDevicePort().Select(x => NmeaDevicePortMap.Map.MapValueToKey(x));
        }

        public override void ConfigureNmeaOutput(INmeaOutputSettings outputSettings)
        {
            if (_proxyGnssSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            _nmeaOutputSettings = outputSettings;
            // Only settings that expose their underlying proxy settings can be passed to the
            // proxy; any other implementation is rejected with ArgumentException.
            var proxyOutputSettings = outputSettings as IProxyObjectHolder<INmeaOutputSettingsProxy>;
            if (proxyOutputSettings == null)
                throw new ArgumentException("Unkown output setting subclass", "outputSettings");
            _brasatecNmeaOutputProxy.configureNmeaOutput(proxyOutputSettings.ProxyObject);
        }

        public override INmeaOutputSettings CreateNmeaOutputSettings(NmeaDevicePort nmeaDevicePort)
        {
            if (_proxyGnssSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            var proxyEnum = NmeaDevicePortMap.Map.MapKeyToValue(nmeaDevicePort);
            INmeaOutputSettingsProxy proxyOutput = _brasatecNmeaOutputProxy.createNmeaOutputSettings(proxyEnum);
            // Serial ports get SerialNmeaOutputSettings, and the Bluetooth and controller ports
            // share ProxyNmeaOutputSettings. For example, SerialTwo maps to Nmea_SerialTwo and
            // yields SerialNmeaOutputSettings. An unlisted value throws only after the proxy has
            // created its settings.
            switch (proxyEnum)
            {
                case NmeaDevicePortProxy.Nmea_SerialOne:
                case NmeaDevicePortProxy.Nmea_SerialTwo:
                    return new SerialNmeaOutputSettings(proxyOutput);
                case NmeaDevicePortProxy.Nmea_BluetoothOne:
                case NmeaDevicePortProxy.Nmea_BluetoothTwo:
                case NmeaDevicePortProxy.Nmea_BluetoothThree:
                case NmeaDevicePortProxy.Nmea_Controller:
                    return new ProxyNmeaOutputSettings(proxyOutput);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Receives NMEA output from the proxy and hands it to whatever queue the bridge assigns;
        /// it holds the handler and the queue but never invokes handlers itself.
        /// </summary>
        private class NmeaOutputListener : INmeaOutputListenerProxy, IListenerBridge<NmeaOutputEventArgs>
        {
            private IEventInvokeQueue<NmeaOutputEventArgs> _eventInvokeQueue;
            private EventHandler<NmeaOutputEventArgs> _eventHandler;

            public override void onNmeaOutput(NmeaOutputProxy nmeaOuput)
            {
                // The queue is read once into a local, so the null check and the enqueue use the
                // same instance; if no queue is assigned, the output is dropped.
                var queue = EventInvokeQueue;
                if (queue == null)
                    return;
                queue.Enqueue(new NmeaOutputEventArgs(nmeaOuput.getOutput()));
            }

            public IEventInvokeQueue<NmeaOutputEventArgs> EventInvokeQueue
            {
                get { return _eventInvokeQueue; }
                set { _eventInvokeQueue = value; }
            }

            public EventHandler<NmeaOutputEventArgs> EventHandler
            {
                get { return _eventHandler; }
                set { _eventHandler = value; }
            }
        }

        /// <summary>
        /// Pairs each public NmeaDevicePort with its proxy enum; ControllerEvent to Nmea_Controller
        /// is the one pair whose names differ.
        /// </summary>
        internal class NmeaDevicePortMap : MappingTable<NmeaDevicePortMap, NmeaDevicePort, NmeaDevicePortProxy>
        {
            protected override void Fill()
            {
                Add(NmeaDevicePort.BluetoothOne, NmeaDevicePortProxy.Nmea_BluetoothOne);
                Add(NmeaDevicePort.BluetoothThree, NmeaDevicePortProxy.Nmea_BluetoothThree);
                Add(NmeaDevicePort.BluetoothTwo, NmeaDevicePortProxy.Nmea_BluetoothTwo);
                Add(NmeaDevicePort.SerialOne, NmeaDevicePortProxy.Nmea_SerialOne);
                Add(NmeaDevicePort.SerialTwo, NmeaDevicePortProxy.Nmea_SerialTwo);
                Add(NmeaDevicePort.ControllerEvent, NmeaDevicePortProxy.Nmea_Controller);
            }
        }
    }
}
