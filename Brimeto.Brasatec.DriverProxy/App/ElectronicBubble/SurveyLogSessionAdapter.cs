/*
 * Adapts a survey log session proxy to the scheduled static single survey log session base.
 * LogInfoUpdate subscriptions pass through a listener bridge container that calls the proxy's add
 * and remove listener methods. Creating parameters and converting supported parameter types both
 * go through the SurveyLogSensor. Current settings and file info are kept in local fields.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

namespace App.ElectronicBubble
{
    internal class SurveyLogSessionAdapter : ScheduledStaticSingleSurveyLogSessionBase, IProxyObjectHolder<ISurveyLogSessionProxy>
    {
        /// <summary>
        /// Builds session log parameters and converts the proxy's parameter type list into
        /// LogParameterType values.
        /// </summary>
        private readonly SurveyLogSensor surveyLogSessionLogParameterConverter;
        private readonly ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener> logInfoUpdateListenerContainer;
        private LogSettings currentLogSettings;
        private IReceiverFileInfo logFileInfo;


        public SurveyLogSessionAdapter(ProxySensor parent, SurveyLogSensor surveyLogSessionLogParameterConverter, ISurveyLogSessionProxy proxyObject)
        {
            ProxyObject = proxyObject;
            this.surveyLogSessionLogParameterConverter = surveyLogSessionLogParameterConverter;
            // ProxyObject is assigned first because the container is built here from that proxy's
            // add and remove listener methods.
            logInfoUpdateListenerContainer = new ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener>(parent, ProxyObject.addLogInfoListener, ProxyObject.removeLogInfoListener);
        }

        public override event EventHandler<LogInfoUpdateEventArgs> LogInfoUpdate
        {
            // Handlers are stored in the container, not on this class.
            add { logInfoUpdateListenerContainer.Add(value); }
            remove { logInfoUpdateListenerContainer.Remove(value); }
        }

        public override LogSettings CurrentLogSettings
        {
            get { return currentLogSettings; }
            // Stored locally only; nothing here sends it to the proxy.
            protected set { currentLogSettings = value; }
        }

        public override IReceiverFileInfo LogFileInfo
        {
            get { return logFileInfo; }
            set { logFileInfo = value; }
        }

        public override TLogParameter CreateSessionLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType)
        {
            return surveyLogSessionLogParameterConverter.CreateLogParameter(logParameterType);
        }

        public override IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes()
        {
            // Queries the proxy on every call and converts the result; nothing is cached.
            return surveyLogSessionLogParameterConverter.ConvertLogParameterTypes(ProxyObject.listSupportedSessionLogParameterTypes());
        }

        public ISurveyLogSessionProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }
    }
}
