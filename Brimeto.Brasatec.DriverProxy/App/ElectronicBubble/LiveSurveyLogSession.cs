/*
 * Adapts a native survey log session proxy to StaticSingleSurveyLogSessionBase. Log-info event
 * subscriptions go through a listener bridge onto the proxy. Log parameter creation and the
 * supported parameter list are handed to the SurveyLogSensor, and current settings and file info
 * are held locally.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.DriverProxy.Common;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

namespace App.ElectronicBubble
{
  internal class LiveSurveyLogSession : StaticSingleSurveyLogSessionBase, IProxyObjectHolder<ISurveyLogSessionProxy>
  {
    private readonly SurveyLogSensor sensor;
    private readonly ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener> logInfoListeners;
    private LogSettings currentLogSettings;
    private IReceiverFileInfo logFileInfo;
    private ISurveyLogSessionProxy proxyObject;

    public LiveSurveyLogSession(ProxySensor proxySensor, SurveyLogSensor surveyLogSensor, ISurveyLogSessionProxy sessionProxy)
    {
      proxyObject = sessionProxy;
      sensor = surveyLogSensor;
      // The add and remove method groups bind to the proxy held at this moment, so listener
      // traffic goes to this proxy instance even if proxyObject were later replaced.
      logInfoListeners = new ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener>(proxySensor, proxyObject.addLogInfoListener, proxyObject.removeLogInfoListener);
    }

    public override event EventHandler<LogInfoUpdateEventArgs> LogInfoUpdate
    {
      add
      {
        logInfoListeners.Add(value);
      }

      remove
      {
        logInfoListeners.Remove(value);
      }
    }

    /// <summary>
    /// Plain stored value that nothing here reads from the proxy; it keeps its default until the
    /// base or a subclass sets it.
    /// </summary>
    public override LogSettings CurrentLogSettings
    {
      get
      {
        return currentLogSettings;
      }

      protected set
      {
        currentLogSettings = value;
      }
    }

    public override IReceiverFileInfo LogFileInfo
    {
      get
      {
        return logFileInfo;
      }

      set
      {
        logFileInfo = value;
      }
    }

    public override TLogParameter CreateSessionLogParameter<TLogParameter>(
      LogParameterType<TLogParameter> logParameterType)
    {
      return sensor.CreateLogParameter(logParameterType);
    }

    public override IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes()
    {
      // The native list comes from the session rather than the sensor; the sensor only converts
      // its entries to public LogParameterType values.
      return sensor.ConvertLogParameterTypes(proxyObject.listSupportedSessionLogParameterTypes());
    }

    public ISurveyLogSessionProxy ProxyObject
    {
      get
      {
        return proxyObject;
      }

      private set
      {
        proxyObject = value;
      }
    }

    public void UpdateFromProxy()
    {
    }
  }
}
