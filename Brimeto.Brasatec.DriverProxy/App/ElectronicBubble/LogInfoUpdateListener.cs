/*
 * Turns log-info update callbacks from the proxy layer into DriverCommon log-info objects and
 * queues them as LogInfoUpdateEventArgs. onLogInfoUpdate takes the container from the update and
 * passes it to ConvertLogInfoContainer. That method walks the entries in order and builds one
 * typed ILogInfo per entry by switching on its logging info type. The finished LogInfoContainer is
 * then enqueued on EventInvokeQueue. Enum values from the proxy are translated through
 * MappingTable subclasses, each pairing a common enum member with its proxy counterpart.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Antenna;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Antenna;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;


namespace App.ElectronicBubble
{
    internal sealed class LogInfoUpdateListener : ILogInfoListenerProxy,
        IListenerBridge<LogInfoUpdateEventArgs>
    {
        public IEventInvokeQueue<LogInfoUpdateEventArgs> EventInvokeQueue { get; set; }
        public EventHandler<LogInfoUpdateEventArgs> EventHandler { get; set; }

        /// <summary>
        /// Called by the proxy side once per update. The whole container is converted before
        /// anything is enqueued, so consumers get one event carrying all entries of that update.
        /// </summary>
        public override void onLogInfoUpdate(LogInfoUpdateProxy logInfoUpdate)
        {
            // With no queue attached, the update is dropped before any proxy object is read.
            // Updates that arrive before the queue is wired are lost, not buffered.
            if(EventInvokeQueue == null)
                return;
            EventInvokeQueue.Enqueue(new LogInfoUpdateEventArgs(ConvertLogInfoContainer(logInfoUpdate.getLogInfoContainer())));
        }

        /// <summary>
        /// Each entry is first asked for its type, then cast to its specific proxy through the
        /// matching static ILogInfoProxy getter. The output list keeps the order and count of the
        /// proxy's list.
        /// </summary>
        private static ILogInfoContainer ConvertLogInfoContainer(LogInfoContainerProxy logInfoContainer)
        {
            IAntenna antenna = null;
            List<ILogInfo> logInfoList = new List<ILogInfo>();
            foreach (ILogInfoProxy logInfoProxy in logInfoContainer.getLogInfoList())
            {
                ILogInfo logInfo = null;
                // A type not handled by any case leaves logInfo null, and that null is still
                // added. The output therefore has exactly one element per proxy entry.
                switch (logInfoProxy.getLoggingInfoType())
                {
                    case LoggingInfoTypeProxy.LogInfo_LogFileInfo:
                        logInfo = new LogFileInfo(
                            new ReceiverFileDetails(ILogInfoProxy.getLogFileInfo(logInfoProxy).getReceiverFileInfo()));
                        break;
                    case LoggingInfoTypeProxy.LogInfo_AvailableMemory:
                        logInfo =
                            new AvailableMemory(
                                (ulong)ILogInfoProxy.getAvailableMemory(logInfoProxy)
                                    .getBytes());
                        break;
                    case LoggingInfoTypeProxy.LogInfo_LoggingTime:
                        logInfo =
                            new LogTime(
                                ILogInfoProxy.getLogTime(logInfoProxy)
                                    .getTime());
                        break;
                    // The proxy gives the start time as seconds counted from 1970-01-01, and
                    // adding them to that date rebuilds a DateTime. For example, 86400 becomes
                    // 1970-01-02 00:00. The resulting DateTime has DateTimeKind.Unspecified.
                    case LoggingInfoTypeProxy.LogInfo_LogStartTime:
                        logInfo =
                            new LogStartTime(
                                new DateTime(1970, 1, 1).AddSeconds(
                                    ILogInfoProxy.getLogStartTime(logInfoProxy)
                                        .getStartTime()));
                        break;
                    case LoggingInfoTypeProxy.LogInfo_LoggingTimeFastStatic:
                        var logTimeFastStaticProxy = ILogInfoProxy.getLogTimeFastStatic(logInfoProxy);
                        // The three values from getTime4SV, getTime5SV and getTime6SV go to
                        // LogTimeFastStatic in that order.
                        logInfo = new LogTimeFastStatic(logTimeFastStaticProxy.getTime4SV(), logTimeFastStaticProxy.getTime5SV(), logTimeFastStaticProxy.getTime6SV());
                        break;
                    case LoggingInfoTypeProxy.LogInfo_LogState:
                        // MapValueToKey turns a proxy enum value back into its DriverCommon value.
                        // It is the reverse of the Add(key, value) pairs registered in the Fill
                        // methods below.
                        logInfo = new LogState(LogActivityStateMap.Map.MapValueToKey(ILogInfoProxy.getLogState(logInfoProxy).getLogActivityState()));
                        break;
                    case LoggingInfoTypeProxy.LogInfo_LogTimeToGo:
                        logInfo =
                            new LogTimeToGo(
                                ILogInfoProxy.getLogTimeToGo(logInfoProxy)
                                    .getTime());
                        break;
                    case LoggingInfoTypeProxy.LogInfo_SessionState:
                        logInfo =
                            new LogSessionState(
                                SessionStateMap.Map.MapValueToKey(
                                    ILogInfoProxy.getLogSessionState(logInfoProxy)
                                        .getSessionState()));
                        break;
                    case LoggingInfoTypeProxy.LogInfo_SurveyMode:
                        logInfo =
                            new LogSurveyMode(
                                SurveyModeMap.Map.MapValueToKey(
                                    ILogInfoProxy.getLogSurveyMode(logInfoProxy)
                                        .getSurveyMode()));
                        break;
                    case LoggingInfoTypeProxy.LogInfo_SurveyMotionState:
                        // The motion-state table, and the measurement-method table in the
                        // antenna-height case, belong to SurveyLogSensor and
                        // AntennaHeightParameterBridge rather than being nested here.
                        logInfo =
                            new LogSurveyMotionState(
                                SurveyLogSensor.MotionStateMap.Map.MapValueToKey(
                                    ILogInfoProxy.getLogSurveyMotionState(logInfoProxy)
                                        .getSurveyMotionState()));
                        break;
                    case LoggingInfoTypeProxy.LogInfo_SurveyType:
                        logInfo =
                            new LogSurveyType(
                                SurveyTypeMap.Map.MapValueToKey(
                                    ILogInfoProxy.getLogSurveyType(logInfoProxy)
                                        .getSurveyType()));
                        break;
                    // The braces give this case its own scope, so the local named proxy can be
                    // declared again in the antenna case.
                    case LoggingInfoTypeProxy.LogInfo_AntennaHeight:
                    {
                        // The height configuration carries a numeric height plus a measurement
                        // method, and only the method needs translating.
                        var proxy = ILogInfoProxy.getLogAntennaHeight(logInfoProxy).getHeightConfiguration();
                        logInfo = new LogAntennaHeight(
                            new AntennaHeightConfiguration(proxy.getAntennaHeight(),
                                AntennaHeightParameterBridge.MeasurementMethodMap.Map.MapValueToKey(proxy.getMeasurementMethod())));
                        break;
                    }
                    case LoggingInfoTypeProxy.LogInfo_PointName:
                        logInfo = new LogPointName(ILogInfoProxy.getLogPointName(logInfoProxy).getName());
                        break;
                    case LoggingInfoTypeProxy.LogInfo_SessionName:
                        logInfo = new LogSessionName(ILogInfoProxy.getLogSessionName(logInfoProxy).getName());
                        break;
                    case LoggingInfoTypeProxy.LogInfo_Antenna:
                    {
                        var proxy = ILogInfoProxy.getLogAntenna(logInfoProxy).getAntenna();
                        // Reset for each antenna entry so a value from an earlier entry is not
                        // carried over. An antenna type other than Internal or External leaves it
                        // null, and LogAntenna then receives null.
                        antenna = null;
                        switch (proxy.getType())
                        {
                            case AntennaTypeProxy.Internal:
                                // Both antenna kinds take the same ID and serial number from the
                                // proxy; only the concrete class differs.
                                antenna = new AntennaInternal(proxy.getID(), proxy.getSerialNumber());
                                break;
                            case AntennaTypeProxy.External:
                                antenna = new AntennaExternal(proxy.getID(), proxy.getSerialNumber());
                                break;
                        }
                        logInfo = new LogAntenna(antenna);
                        break;
                    }
                    case LoggingInfoTypeProxy.LogInfo_EpochInterval:
                        logInfo = new LogInterval(ILogInfoProxy.getLogInterval(logInfoProxy).getInterval());
                        break;
                    case LoggingInfoTypeProxy.LogInfo_StaticEpochs:
                        logInfo = new LogStaticEpochs(ILogInfoProxy.getLogStaticEpochs(logInfoProxy).getEpochs());
                        break;
                    case LoggingInfoTypeProxy.LogInfo_ElevationMask: 
                        logInfo = new LogElevationMask(ILogInfoProxy.getLogElevationMask(logInfoProxy).getElevationMask());
                        break;
                }
                // Runs after the switch for every entry, whether or not a case matched.
                logInfoList.Add(logInfo);
            }
            // Wraps the list, including any null entries, in the common container that the event
            // args carry.
            return new LogInfoContainer(logInfoList);
        }

        #region Implementation class.


        /// <summary>
        /// Each entry pairs a DriverCommon enum member with the proxy enum member. Only the members
        /// added in Fill can be translated.
        /// </summary>
        private class LogActivityStateMap : MappingTable<LogActivityStateMap, LogActivityState, LogActivityStateProxy>
        {
            protected override void Fill()
            {
                base.Add(LogActivityState.Active, LogActivityStateProxy.LogActivityState_Active);
                base.Add(LogActivityState.Inactive, LogActivityStateProxy.LogActivityState_Inactive);
            }
        }

        /// <summary>
        /// Calls Add without the base prefix. This resolves to the same inherited method, because
        /// the class defines no Add of its own.
        /// </summary>
        private class SessionStateMap : MappingTable<SessionStateMap, SessionState, SessionStateProxy>
        {
            protected override void Fill()
            {
                Add(SessionState.Active, SessionStateProxy.SessionState_Active);
                Add(SessionState.Waiting, SessionStateProxy.SessionState_Waiting);
                Add(SessionState.Ready, SessionStateProxy.SessionState_Ready);
            }
        }

        /// <summary>
        /// Covers static, fast-static and continuous-kinematic survey types, three pairs in all.
        /// </summary>
        private class SurveyTypeMap : MappingTable<SurveyTypeMap, SurveyType, SurveyTypeProxy>
        {
            protected override void Fill()
            {
                base.Add(SurveyType.Static, SurveyTypeProxy.SurveyType_Static);
                base.Add(SurveyType.FastStatic, SurveyTypeProxy.SurveyType_FastStatic);
                base.Add(SurveyType.ContKinematic, SurveyTypeProxy.SurveyType_ContKinematic);
            }
        }

        /// <summary>
        /// Covers the auto, manual and scheduled survey modes.
        /// </summary>
        private class SurveyModeMap : MappingTable<SurveyModeMap, SurveyMode, SurveyModeProxy>
        {
            protected override void Fill()
            {
                base.Add(SurveyMode.Auto, SurveyModeProxy.SurveyMode_Auto);
                base.Add(SurveyMode.Manual, SurveyModeProxy.SurveyMode_Manual);
                base.Add(SurveyMode.Scheduled, SurveyModeProxy.SurveyMode_Scheduled);
            }
        }
        #endregion
    }
}
