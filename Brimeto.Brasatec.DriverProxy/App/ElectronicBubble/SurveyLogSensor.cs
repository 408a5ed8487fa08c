/*
 * Wraps a device-side survey data-log proxy so that the application's survey logging API works
 * through it. Domain enums and settings are translated into proxy types by three nested mapping
 * tables and passed to the proxy. Proxy results, such as motion state, supported types and created
 * sessions or parameters, come back wrapped in domain objects. StartSurvey and EndSurvey share one
 * lock and the RunningSurveyLogSession slot. Nearly every member first requires the GNSS sensor to
 * report a connected state, and throws NotConnectedException otherwise.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Gnss.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using ILogDiagnosticParameter = Brimeto.Brasatec.Interfaces.Gnss.DataLog.ILogDiagnosticParameter;
using LogSettings = Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogSettings;

namespace App.ElectronicBubble
{
    internal class SurveyLogSensor : BrasatecDataLogSurveyBase
    {
        /// <summary>
        /// Used here only for its ConnectionState, and handed on to every session object
        /// StartSurvey creates.
        /// </summary>
        private readonly ProxyGnssSensor _proxyGnssSensor;
        private IBrasatecDataLogSurveyProxy _brasatecDataLogSurveyProxy;
        /// <summary>
        /// Cached copy of the settings most recently passed to StartSurvey or assigned through
        /// CurrentLogSettings; it is not read back from the device.
        /// </summary>
        private LogSettings _logSettings;
        /// <summary>
        /// Rebuilt on each StartSurvey call from the session type and the proxy objects of all log
        /// parameters.
        /// </summary>
        private LogSettingsProxy _logSettingsProxy;
        private double _logInterval;
        private bool _isLoggingActive;
        private ISurveyLogSession _runningSurveyLogSession;
        /// <summary>
        /// Serializes StartSurvey and EndSurvey only; the other members run without it.
        /// </summary>
        private readonly object _lockObject = new object();

        /// <summary>
        /// Construction fails unless the sensor is already connected, so an instance always starts
        /// with a survey proxy obtained from the given interface proxy.
        /// </summary>
        public SurveyLogSensor(ProxyGnssSensor proxyGnssSensor, IBrasatecInterfaceProxy proxyInterface)
        {
            this._proxyGnssSensor = proxyGnssSensor;

            if (this._proxyGnssSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // The survey proxy comes from a static factory on the proxy interface type and is the
            // target of every device call in this class.
            _brasatecDataLogSurveyProxy = IBrasatecDataLogSurveyProxy.getBrasatecDataLogSurvey(proxyInterface);
        }



        /// <summary>
        /// Queries the device on each read and converts the proxy enum back to SurveyMotionState
        /// through MotionStateMap; the setter is empty, so assignments have no effect.
        /// </summary>
        public override SurveyMotionState CurrentSurveyMotionState { get => MappingTable<MotionStateMap, SurveyMotionState, SurveyMotionStateProxy>.Map.MapValueToKey(_brasatecDataLogSurveyProxy.getCurrentSurveyMotionState()); protected set { } }
        public override ISurveyLogSession RunningSurveyLogSession { get => _runningSurveyLogSession; set => _runningSurveyLogSession = value; }


        /// <summary>
        /// Both getter and setter check the connection, so even the cached value cannot be read or
        /// replaced while disconnected.
        /// </summary>
        public override LogSettings CurrentLogSettings { get => _proxyGnssSensor.ConnectionState != ConnectionState.Connected ? throw new NotConnectedException() : _logSettings; set => _logSettings = _proxyGnssSensor.ConnectionState != ConnectionState.Connected ? throw new NotConnectedException() : value; }
        /// <summary>
        /// The getter asks the device each time rather than returning the field its setter writes.
        /// </summary>
        public override double LogInterval { get => this._proxyGnssSensor.ConnectionState != ConnectionState.Connected ? throw new NotConnectedException() : _brasatecDataLogSurveyProxy.getLogInterval(); protected set => _logInterval = value; }
        public override bool IsLoggingActive { get => this._proxyGnssSensor.ConnectionState != ConnectionState.Connected ? throw new NotConnectedException() : _brasatecDataLogSurveyProxy.isLoggingActive(); protected set => _isLoggingActive = this._proxyGnssSensor.ConnectionState != ConnectionState.Connected ? throw new NotConnectedException() : value; }

        /// <summary>
        /// Pairs each of the five domain session types with its proxy counterpart; MapKeyToValue
        /// turns domain values into proxy values, and MapValueToKey turns them back.
        /// </summary>
        private class SessionTypeMap : MappingTable<SessionTypeMap, SurveyLogSessionType, SurveyLogSessionTypeProxy>
        {
            protected override void Fill()
            {
                this.Add(SurveyLogSessionType.StaticSingle, SurveyLogSessionTypeProxy.SurveyLogSessionType_StaticSingle);
                this.Add(SurveyLogSessionType.ScheduledStaticSingle, SurveyLogSessionTypeProxy.SurveyLogSessionType_ScheduledStaticSingle);
                this.Add(SurveyLogSessionType.FastStatic, SurveyLogSessionTypeProxy.SurveyLogSessionType_FastStatic);
                this.Add(SurveyLogSessionType.Check, SurveyLogSessionTypeProxy.SurveyLogSessionType_Check);
                this.Add(SurveyLogSessionType.Continue, SurveyLogSessionTypeProxy.SurveyLogSessionType_Continue);
            }
        }

        /// <summary>
        /// Six motion states paired one to one with their proxy values, used by
        /// CurrentSurveyMotionState to translate device readings.
        /// </summary>
        public class MotionStateMap : MappingTable<MotionStateMap, SurveyMotionState, SurveyMotionStateProxy>
        {
            protected override void Fill()
            {
                this.Add(SurveyMotionState.Undefined, SurveyMotionStateProxy.SurveyMotionState_Undefined);
                this.Add(SurveyMotionState.Roving, SurveyMotionStateProxy.SurveyMotionState_Roving);
                this.Add(SurveyMotionState.Static, SurveyMotionStateProxy.SurveyMotionState_Static);
                this.Add(SurveyMotionState.ForceRoving, SurveyMotionStateProxy.SurveyMotionState_ForceRoving);
                this.Add(SurveyMotionState.FastStatic, SurveyMotionStateProxy.SurveyMotionState_FastStatic);
                this.Add(SurveyMotionState.ForceStatic, SurveyMotionStateProxy.SurveyMotionState_ForceStatic);
            }
        }


        /// <summary>
        /// Translates the settings into a LogSettingsProxy, starts the survey on the device and
        /// stores a session wrapper chosen by the type the device reports, then returns that stored
        /// session.
        /// </summary>
        public override ISurveyLogSession StartSurvey(LogSettings logSettings)
        {
            lock (_lockObject)
            {
                // The check sits inside the lock, so a concurrent EndSurvey cannot interleave
                // between the check and the device call.
                if (_proxyGnssSensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();

                // Settings are cached before the parameters are validated, so an ArgumentException
                // below still leaves them stored as the current settings.
                _logSettings = logSettings;
                _logSettingsProxy = new LogSettingsProxy(SessionTypeMap.Map.MapKeyToValue(logSettings.LogSessionType));

                // Each parameter must expose its underlying ILogParameterProxy; only those proxy
                // objects reach the device, in the order GetLogParameters yields them.
                foreach (var logParameter in logSettings.GetLogParameters())
                {
                    switch (logParameter)
                    {
                        case IProxyObjectHolder<ILogParameterProxy> logParameterObject:
                            _logSettingsProxy.add(logParameterObject.ProxyObject);
                            break;

                        // Any parameter that does not hold a proxy object aborts the whole call
                        // before the device is contacted.
                        default:
                            throw new ArgumentException("Unknown parameter subclass", nameof(logSettings));
                    }
                }

                // The device returns its own session proxy, and the wrapper class below is chosen
                // from that proxy's reported type.
                ISurveyLogSessionProxy surveyLogSessionProxy = _brasatecDataLogSurveyProxy.startSurvey(_logSettingsProxy);

                var surveyLogSessionType = surveyLogSessionProxy.getSurveyLogSessionType();

                // StaticSingle gets a live session, ScheduledStaticSingle an adapter, FastStatic a
                // fast-static bridge and Check a read-only session; each receives the sensor, this
                // survey and the session proxy.
                switch (surveyLogSessionType)
                {
                    case SurveyLogSessionTypeProxy.SurveyLogSessionType_StaticSingle:
                        RunningSurveyLogSession = new LiveSurveyLogSession(_proxyGnssSensor, this, surveyLogSessionProxy);
                        break;
                    case SurveyLogSessionTypeProxy.SurveyLogSessionType_ScheduledStaticSingle:
                        RunningSurveyLogSession = new SurveyLogSessionAdapter(_proxyGnssSensor, this, surveyLogSessionProxy);
                        break;
                    case SurveyLogSessionTypeProxy.SurveyLogSessionType_FastStatic:
                        RunningSurveyLogSession = new FastStaticSurveyLogSessionBridge(_proxyGnssSensor, this, surveyLogSessionProxy);
                        break;
                    case SurveyLogSessionTypeProxy.SurveyLogSessionType_Check:
                        RunningSurveyLogSession = new ReadOnlySurveyLogSession(_proxyGnssSensor, this, surveyLogSessionProxy);
                        break;
                }

                // Returns whatever RunningSurveyLogSession holds after the switch.
                return RunningSurveyLogSession;
            }
        }

        /// <summary>
        /// Ends the survey on the device under the same lock as StartSurvey and then clears the
        /// running session.
        /// </summary>
        public override void EndSurvey()
        {
            lock(_lockObject)
            {
                if (_proxyGnssSensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();


                _brasatecDataLogSurveyProxy.endSurvey();
                // Cleared only after endSurvey returns, so if the device call throws, the previous
                // session stays referenced.
                this.RunningSurveyLogSession = null;
            }
        }




        /// <summary>
        /// This is an iterator method, so the connection check and the device query do not run
        /// until the caller starts enumerating.
        /// </summary>
        public override IEnumerable<SurveyLogSessionType> ListSupportedSessionTypes()
        {
            if (_proxyGnssSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            var supportedSessionTypes = _brasatecDataLogSurveyProxy.listSupportedSessionTypes();
            // Enumerates the proxy list manually and disposes the enumerator when iteration ends
            // or the caller stops early.
            using (var supportedSessionTypesEnumerator = supportedSessionTypes.GetEnumerator())
            {
                while (supportedSessionTypesEnumerator.MoveNext())
                {
                    var proxySurveyLogSessionType = supportedSessionTypesEnumerator.Current;
                    // Each proxy session type is converted one element at a time as the caller
                    // pulls it.
                    yield return SessionTypeMap.Map.MapValueToKey(proxySurveyLogSessionType);
                }
            }
        }

        /// <summary>
        /// MappingTable to convert LogParameterType to LogParameterTypeProxy and vice versa
        /// </summary>
        private class LogParameterTypeMap : MappingTable<LogParameterTypeMap, LogParameterType, LogParameterTypeProxy>
        {
            /// <summary>
            /// Eight parameter kinds mapped one to one, used to convert device parameter lists into
            /// domain values.
            /// </summary>
            protected override void Fill()
            {
                this.Add(LogParameterType.LogAntennaHeight, LogParameterTypeProxy.LogParameterType_LogAntennaHeight);
                this.Add(LogParameterType.LogDiagnostic, LogParameterTypeProxy.LogParameterType_LogDiagnostic);
                this.Add(LogParameterType.LogDuration, LogParameterTypeProxy.LogParameterType_LogDuration);
                this.Add(LogParameterType.LogFastStaticTime, LogParameterTypeProxy.LogParameterType_LogFastStaticTime);
                this.Add(LogParameterType.LogInterval, LogParameterTypeProxy.LogParameterType_LogInterval);
                this.Add(LogParameterType.LogPointCode, LogParameterTypeProxy.LogParameterType_LogPointCode);
                this.Add(LogParameterType.LogPointName, LogParameterTypeProxy.LogParameterType_LogPointName);
                this.Add(LogParameterType.LogStartTime, LogParameterTypeProxy.LogParameterType_LogStartTime);
            }
        }


        /// <summary>
        /// The connection check runs immediately here, while conversion of the returned list is
        /// deferred to ConvertLogParameterTypes.
        /// </summary>
        public override IEnumerable<LogParameterType> ListSupportedSurveyLogParameters(SurveyLogSessionType surveyLogSessionType)
        {
            if (_proxyGnssSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // The requested session type is mapped to its proxy value before the device query, for
            // example SurveyLogSessionType.Check becomes SurveyLogSessionType_Check.
            return this.ConvertLogParameterTypes(_brasatecDataLogSurveyProxy.listSupportedSurveyLogParameters(SessionTypeMap.Map.MapKeyToValue(surveyLogSessionType)));
        }


        /// <summary>
        /// Asks the device to create the matching parameter proxy and wraps it in the bridge or
        /// adapter class for that parameter kind.
        /// </summary>
        public override TLogParameter CreateLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType)
        {
            if (_proxyGnssSensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // Matches on the runtime type of the typed parameter descriptor, comparing it with the
            // type of each well-known LogParameterType instance; the double cast through
            // ILogParameter lets the concrete wrapper be converted to the generic type parameter.
            if (logParameterType.GetType() == LogParameterType.LogAntennaHeight.GetType())
                return (TLogParameter)(ILogParameter)new AntennaHeightParameterBridge(_brasatecDataLogSurveyProxy.createLogParameter(LogParameterTypeProxy.LogParameterType_LogAntennaHeight));
            if (logParameterType.GetType() == LogParameterType.LogDuration.GetType())
                return (TLogParameter)(ILogParameter)new DurationParameterBridge(_brasatecDataLogSurveyProxy.createLogParameter(LogParameterTypeProxy.LogParameterType_LogDuration));
            if (logParameterType.GetType() == LogParameterType.LogPointCode.GetType())
                return (TLogParameter)(ILogParameter)new LogPointCodeParameterAdapter(_brasatecDataLogSurveyProxy.createLogParameter(LogParameterTypeProxy.LogParameterType_LogPointCode));
            if (logParameterType.GetType() == LogParameterType.LogPointName.GetType())
                return (TLogParameter)(ILogParameter)new LogPointNameParameterAdapter(_brasatecDataLogSurveyProxy.createLogParameter(LogParameterTypeProxy.LogParameterType_LogPointName));
            if (logParameterType.GetType() == LogParameterType.LogInterval.GetType())
                return (TLogParameter)(ILogParameter)new LogIntervalParameterAdapter(_brasatecDataLogSurveyProxy.createLogParameter(LogParameterTypeProxy.LogParameterType_LogInterval));
            if (logParameterType.GetType() == LogParameterType.LogStartTime.GetType())
                return (TLogParameter)(ILogParameter)new LogStartTimeParameterAdapter(_brasatecDataLogSurveyProxy.createLogParameter(LogParameterTypeProxy.LogParameterType_LogStartTime));
            if (logParameterType.GetType() == LogParameterType.LogFastStaticTime.GetType())
                return (TLogParameter)(ILogParameter)new FastStaticTimeParameterBridge(_brasatecDataLogSurveyProxy.createLogParameter(LogParameterTypeProxy.LogParameterType_LogFastStaticTime));
            // LogDiagnostic is the last known kind; if none of the eight comparisons matches, the
            // base implementation decides the result.
            if (logParameterType.GetType() == LogParameterType.LogDiagnostic.GetType())
                return (TLogParameter)(ILogParameter)new DiagnosticParameterBridge(_brasatecDataLogSurveyProxy.createLogParameter(LogParameterTypeProxy.LogParameterType_LogDiagnostic));

            // Reached only when no device-backed wrapper was created, so no device call happens on
            // this path.
            return base.CreateLogParameter(logParameterType);
        }


        /// <summary>
        /// A lazy iterator that maps each proxy parameter type to its domain value through
        /// LogParameterTypeMap as the caller enumerates it.
        /// </summary>
        internal IEnumerable<LogParameterType> ConvertLogParameterTypes(IEnumerable<LogParameterTypeProxy> logParameterTypesProxy)
        {
            foreach (var logParameterTypeProxy in logParameterTypesProxy)
                yield return LogParameterTypeMap.Map.MapValueToKey(logParameterTypeProxy);
        }
    }
}
