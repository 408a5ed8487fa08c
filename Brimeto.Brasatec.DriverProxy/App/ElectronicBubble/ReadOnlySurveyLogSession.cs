/*
 * Wraps a native survey log session for viewing only. It forwards log-info event subscriptions to
 * the proxy, keeps settings and file info locally, and reports itself as a continue-single-survey
 * session. It refuses any call that would create or list session log parameters.
 */
namespace App.ElectronicBubble
{
  using System;
  using System.Collections.Generic;
  using Brimeto.Brasatec;
  using Brimeto.Brasatec.DriverCommon;
  using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog;
  using Brimeto.Brasatec.DriverProxy.Common.Bridge;
  using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
  using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
  using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

  /// <summary>
  ///   Implementation of ISurveyLogSession.
  /// </summary>
  internal class ReadOnlySurveyLogSession : SurveyLogSessionBase, IProxyObjectHolder<ISurveyLogSessionProxy>
  {
    private SurveyLogSensor sensor;
    private readonly ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener> logInfoListeners;
    private LogSettings currentLogSettings;
    private IReceiverFileInfo logFileInfo;
    private ISurveyLogSessionProxy proxyObject;

    public ReadOnlySurveyLogSession(ProxySensor proxySensor, SurveyLogSensor surveyLogSensor, ISurveyLogSessionProxy sessionProxy)
    {
      proxyObject = sessionProxy;
      sensor = surveyLogSensor;
      // Unlike the live session, the bridge gets wrapper methods that read ProxyObject on each
      // call rather than delegates bound to the proxy now.
      logInfoListeners = new ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener>(proxySensor, AddLogInfoListener, RemoveLogInfoListener);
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
    /// Only this class or a subclass can set this, through the protected setter, and nothing in
    /// this class assigns it.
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

    /// <summary>
    /// Fixed value, whatever the state of the native session.
    /// </summary>
    public override SurveyLogSessionType SurveyLogSessionType
    {
      get
      {
        return SurveyLogSessionType.ContinueSingleSurveySession;
      }
    }
    
    /// <summary>
    /// Stored locally and never read from the proxy; it is null until assigned.
    /// </summary>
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
      // Throws on every call without looking at logParameterType, so callers must check the
      // session type or catch OperationNotSupportedException.
      throw new OperationNotSupportedException("Session in read only mode. Restart in Continue mode.");
    }

    public override IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes()
    {
      throw new OperationNotSupportedException("Session in read only mode. Restart in Continue mode.");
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

    private void AddLogInfoListener(LogInfoUpdateListener listener)
    {
      ProxyObject.addLogInfoListener(listener);
    }

    private void RemoveLogInfoListener(LogInfoUpdateListener listener)
    {
      ProxyObject.removeLogInfoListener(listener);
    }
  }
}
