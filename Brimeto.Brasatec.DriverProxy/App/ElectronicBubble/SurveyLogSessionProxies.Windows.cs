/*
 * Adapts a native fast-static survey log session proxy to the driver's
 * FastStaticSurveyLogSessionBase. Creating log parameters and listing the supported parameter
 * types are delegated to the SurveyLogSensor. Log info event handlers go to a listener container
 * bound to the session proxy's add and remove listener methods. Start, cancel and store each
 * rebuild a fast-static LogSettingsProxy from the given parameters' proxy objects and hand it to
 * the native session. All three run under syncRoot, which also guards the CurrentLogSettings
 * getter and the cached proxy.
 */
using System;
using System.Collections.Generic;

namespace App.ElectronicBubble
{
  internal class FastStaticSurveyLogSessionBridge : Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog.FastStaticSurveyLogSessionBase, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ISurveyLogSessionProxy>
  {
    private readonly SurveyLogSensor surveyLogSensor;
    /// <summary>
    /// Holds the settings proxy last built by start, cancel or store, or the one fetched by the
    /// CurrentLogSettings getter. It is only touched under syncRoot.
    /// </summary>
    private Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.LogSettingsProxy logSettingsProxy;
    private readonly Brimeto.Brasatec.DriverProxy.Common.Bridge.ListenerBridgeContainer<Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs, LogInfoUpdateListener> listenerContainer;
    private readonly object syncRoot = new object();

    public FastStaticSurveyLogSessionBridge(Brimeto.Brasatec.DriverProxy.Common.Bridge.ProxySensor sensor, SurveyLogSensor surveyLogSensor, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ISurveyLogSessionProxy sessionProxy)
    {
      // ProxyObject must be assigned before the container is built, because the add and remove
      // delegates are bound to this proxy instance at construction.
      this.ProxyObject = sessionProxy;
      this.surveyLogSensor = surveyLogSensor;
      this.listenerContainer = new Brimeto.Brasatec.DriverProxy.Common.Bridge.ListenerBridgeContainer<Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs, LogInfoUpdateListener>((Brimeto.Brasatec.DriverCommon.SensorBase) sensor, new System.Action<LogInfoUpdateListener>(this.ProxyObject.addLogInfoListener), new System.Action<LogInfoUpdateListener>(this.ProxyObject.removeLogInfoListener));
    }

    public override event EventHandler<Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> LogInfoUpdate
    {
      add
      {
        // Handlers are kept by listenerContainer, which was given the session proxy's
        // addLogInfoListener and removeLogInfoListener together with the sensor.
        this.listenerContainer.Add(value);
      }
      remove
      {
        this.listenerContainer.Remove(value);
      }
    }

    public override TLogParameter CreateSessionLogParameter<TLogParameter>(Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogParameterType<TLogParameter> logParameterType)
    {
      // Delegates to the sensor. Start, cancel and store accept only parameters that hold an
      // ILogParameterProxy.
      return this.surveyLogSensor.CreateLogParameter(logParameterType);
    }

    public override IEnumerable<Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogParameterType> ListSupportedSessionLogParameterTypes()
    {
      // The native list of parameter types is converted by the sensor into interface types.
      return this.surveyLogSensor.ConvertLogParameterTypes(this.ProxyObject.listSupportedSessionLogParameterTypes());
    }

    public override Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogSettings CurrentLogSettings
    {
      get
      {
        lock (this.syncRoot)
        {
          // Asks the native session on every read. A null result clears the base value. Otherwise
          // the base value set by StartMeasurement is returned unchanged, not rebuilt from the
          // proxy.
          Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.LogSettingsProxy currentLogSettings = this.ProxyObject.getCurrentLogSettings();
          this.logSettingsProxy = currentLogSettings;
          if (currentLogSettings == null)
          {
            base.CurrentLogSettings = (Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogSettings) null;
            return base.CurrentLogSettings;
          }
          return base.CurrentLogSettings;
        }
      }
      protected set
      {
        base.CurrentLogSettings = value;
      }
    }

    public override void StartMeasurement(Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogSettings measureLogSettings)
    {
      lock (this.syncRoot)
      {
        // The settings are recorded before the parameters are checked. An ArgumentException for an
        // unknown parameter therefore leaves them set and logSettingsProxy partly filled.
        this.CurrentLogSettings = measureLogSettings;
        this.logSettingsProxy = new Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.LogSettingsProxy(Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.SurveyLogSessionTypeProxy.SurveyLogSessionType_FastStatic);
        using (IEnumerator<Brimeto.Brasatec.Interfaces.Gnss.DataLog.ILogParameter> enumerator = measureLogSettings.GetLogParameters().GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            // Any parameter that does not hold an ILogParameterProxy aborts the call. The others
            // are added in the order GetLogParameters yields them.
            if (!(enumerator.Current is Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy> current))
              throw new ArgumentException("Unknown parameter subclass", nameof (measureLogSettings));
            this.logSettingsProxy.add(current.ProxyObject);
          }
        }
        // FastStaticSessionProxy is derived from ProxyObject on each access.
        this.FastStaticSessionProxy.startMeasurement(this.logSettingsProxy);
      }
    }

    /// <summary>
    /// Like start and store, this runs under syncRoot. Both caches are cleared only
    /// after the native cancel returns, so a native exception leaves them set.
    /// </summary>
    public override void CancelMeasurement(Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogSettings measureLogSettings)
    {
      lock (this.syncRoot)
      {
        // Cancel does not set CurrentLogSettings first; it rebuilds the proxy from the settings it
        // is given.
        this.logSettingsProxy = new Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.LogSettingsProxy(Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.SurveyLogSessionTypeProxy.SurveyLogSessionType_FastStatic);
        using (IEnumerator<Brimeto.Brasatec.Interfaces.Gnss.DataLog.ILogParameter> enumerator = measureLogSettings.GetLogParameters().GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            if (!(enumerator.Current is Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy> current))
              throw new ArgumentException("Unknown parameter subclass", nameof (measureLogSettings));
            this.logSettingsProxy.add(current.ProxyObject);
          }
        }
        this.FastStaticSessionProxy.cancelMeasurement(this.logSettingsProxy);
        this.CurrentLogSettings = (Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogSettings) null;
        this.logSettingsProxy = (Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.LogSettingsProxy) null;
      }
    }

    public override void StoreMeasurement(Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogSettings measureLogSettings)
    {
      lock (this.syncRoot)
      {
        // Store likewise rebuilds the settings proxy from the given settings, not from the ones
        // recorded by StartMeasurement.
        this.logSettingsProxy = new Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.LogSettingsProxy(Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.SurveyLogSessionTypeProxy.SurveyLogSessionType_FastStatic);
        using (IEnumerator<Brimeto.Brasatec.Interfaces.Gnss.DataLog.ILogParameter> enumerator = measureLogSettings.GetLogParameters().GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            if (!(enumerator.Current is Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy> current))
              throw new ArgumentException("Unknown parameter subclass", nameof (measureLogSettings));
            this.logSettingsProxy.add(current.ProxyObject);
          }
        }
        // The caches are cleared only after the native store returns.
        this.FastStaticSessionProxy.storeMeasurement(this.logSettingsProxy);
        this.CurrentLogSettings = (Brimeto.Brasatec.Interfaces.Gnss.DataLog.LogSettings) null;
        this.logSettingsProxy = (Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.LogSettingsProxy) null;
      }
    }

    private Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IFastStaticSurveyLogSessionProxy FastStaticSessionProxy
    {
      get
      {
        return Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ISurveyLogSessionProxy.getFastStaticSurveyLogSession(this.ProxyObject);
      }
    }

    public Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ISurveyLogSessionProxy ProxyObject { get; private set; }

    /// <summary>
    /// There is nothing to refresh here. The CurrentLogSettings getter fetches the current settings
    /// from the native session on each read.
    /// </summary>
    public void UpdateFromProxy()
    {
    }
  }
}
