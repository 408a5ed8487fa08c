/*
 * Adapts log parameter objects from the driver interfaces to a native proxy held as an
 * ILogParameterProxy. Each bridge keeps its values in the inherited base properties, and each
 * overridden setter also writes the value to a typed sub-proxy that it derives from ProxyObject.
 * UpdateFromProxy copies values the other way, from the sub-proxy into the base properties. The
 * antenna height bridge also wraps its configuration in a nested bridge. It converts the
 * measurement method through MeasurementMethodMap: MapKeyToValue on the way to the proxy and
 * MapValueToKey on the way back.
 */
namespace App.ElectronicBubble
{
  internal class AntennaHeightParameterBridge : Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog.LogAntennaHeightParameter, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy>
  {
    /// <summary>
    /// The constructor only stores the proxy, so the base configuration is not read from it until
    /// UpdateFromProxy is called.
    /// </summary>
    public AntennaHeightParameterBridge(Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy parameterProxy)
    {
      this.ProxyObject = parameterProxy;
    }

    /// <summary>
    /// The getter returns whatever was stored last: the nested bridge after a set, or a plain
    /// configuration after UpdateFromProxy.
    /// </summary>
    public override Brimeto.Brasatec.Interfaces.Gnss.DataLog.AntennaHeightConfiguration HeightConfiguration
    {
      get
      {
        return base.HeightConfiguration;
      }
      set
      {
        // The native proxy is updated before the base value, so if setHeightConfiguration throws,
        // the getter still returns the previous configuration. Because the bridge itself is
        // stored, later changes to AntennaHeight or MeasurementMethod on the returned object go to
        // the same proxy object that was passed to setHeightConfiguration.
        AntennaHeightConfigurationBridge heightConfiguration = new AntennaHeightConfigurationBridge(value);
        this.HeightParameterProxy.setHeightConfiguration(heightConfiguration.ProxyObject);
        base.HeightConfiguration = heightConfiguration;
      }
    }

    /// <summary>
    /// Obtained from ProxyObject on every access with nothing cached, so every read and write goes
    /// through the current ProxyObject.
    /// </summary>
    private Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogAntennaHeightParameterProxy HeightParameterProxy
    {
      get
      {
        return Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy.getLogAntennaHeightParameter(this.ProxyObject);
      }
    }

    public Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy ProxyObject { get; private set; }

    public void UpdateFromProxy()
    {
      Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.AntennaHeightConfigurationProxy heightConfiguration = this.HeightParameterProxy.getHeightConfiguration();
      // Builds a plain AntennaHeightConfiguration, not the nested bridge. Edits to the object the
      // getter returns after this call therefore change only the base value, and they reach the
      // proxy only when HeightConfiguration is assigned again. The method is translated back with
      // MapValueToKey, so MeasurementMethodSlot0 becomes Measured_Hi.
      base.HeightConfiguration = new Brimeto.Brasatec.Interfaces.Gnss.DataLog.AntennaHeightConfiguration(heightConfiguration.getAntennaHeight(), Brimeto.Brasatec.DriverCommon.MappingTable<AntennaHeightParameterBridge.MeasurementMethodMap, Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy>.Map.MapValueToKey(heightConfiguration.getMeasurementMethod()));
    }

    /// <summary>
    /// Mirrors an AntennaHeightConfiguration in its own AntennaHeightConfigurationProxy, so that
    /// each setter updates both copies.
    /// </summary>
    private class AntennaHeightConfigurationBridge : Brimeto.Brasatec.Interfaces.Gnss.DataLog.AntennaHeightConfiguration, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.AntennaHeightConfigurationProxy>
    {
      public AntennaHeightConfigurationBridge(Brimeto.Brasatec.Interfaces.Gnss.DataLog.AntennaHeightConfiguration configuration)
        : base(configuration.AntennaHeight, configuration.MeasurementMethod)
      {
        // The base part and the proxy copy are both filled from the incoming configuration's
        // height and method, with the method passed through MapKeyToValue. The incoming object
        // itself is not kept.
        this.ProxyObject = new Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.AntennaHeightConfigurationProxy(configuration.AntennaHeight, Brimeto.Brasatec.DriverCommon.MappingTable<AntennaHeightParameterBridge.MeasurementMethodMap, Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy>.Map.MapKeyToValue(configuration.MeasurementMethod));
      }

      public override double AntennaHeight
      {
        get
        {
          return base.AntennaHeight;
        }
        set
        {
          // The base value is set before the proxy, so if setAntennaHeight throws, the two copies
          // disagree.
          base.AntennaHeight = value;
          this.ProxyObject.setAntennaHeight(value);
        }
      }

      public override Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod MeasurementMethod
      {
        get
        {
          return base.MeasurementMethod;
        }
        set
        {
          base.MeasurementMethod = value;
          // The interface value is translated before it is written, so Measured_Hi is sent to the
          // proxy as MeasurementMethodSlot0.
          this.ProxyObject.setMeasurementMethod(Brimeto.Brasatec.DriverCommon.MappingTable<AntennaHeightParameterBridge.MeasurementMethodMap, Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy>.Map.MapKeyToValue(value));
        }
      }

      public Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.AntennaHeightConfigurationProxy ProxyObject { get; private set; }

      public void UpdateFromProxy()
      {
        // Refreshes both base values from this bridge's own proxy object, reversing the mapping
        // that the setters apply.
        base.AntennaHeight = this.ProxyObject.getAntennaHeight();
        base.MeasurementMethod = Brimeto.Brasatec.DriverCommon.MappingTable<AntennaHeightParameterBridge.MeasurementMethodMap, Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy>.Map.MapValueToKey(this.ProxyObject.getMeasurementMethod());
      }
    }

    /// <summary>
    /// A two-way table with the interface MeasurementMethod as key and the proxy enum as value. The
    /// write paths in this file use MapKeyToValue and the read paths use MapValueToKey, all through
    /// MappingTable&lt;...&gt;.Map.
    /// </summary>
    internal class MeasurementMethodMap : Brimeto.Brasatec.DriverCommon.MappingTable<AntennaHeightParameterBridge.MeasurementMethodMap, Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy>
    {
      protected override void Fill()
      {
        // Eleven entries pair the interface values 0 through 10 with proxy members in order. Some
        // sides are given as numeric casts rather than named members.
        this.Add((Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod) 0, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy.MeasurementMethod_AntennaPhaseCenter);
        this.Add(Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod.Measured_Hi, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy.MeasurementMethodSlot0);
        this.Add((Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod) 2, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy.MeasurementMethodSlot1);
        this.Add((Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod) 3, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy.MeasurementMethodSlot2);
        this.Add((Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod) 4, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy.MeasurementMethodSlot3);
        this.Add((Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod) 5, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy.MeasurementMethodSlot4);
        this.Add((Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod) 6, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy.MeasurementMethodSlot5);
        this.Add((Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod) 7, (Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy) 7);
        this.Add((Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod) 8, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy.MeasurementMethodSlot7);
        this.Add((Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod) 9, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy.MeasurementMethodSlot8);
        this.Add((Brimeto.Brasatec.Interfaces.Gnss.DataLog.MeasurementMethod) 10, Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.MeasurementMethodProxy.MeasurementMethodSlot9);
      }
    }
  }

  internal class DiagnosticParameterBridge : Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog.LogDiagnosticParameter, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy>
  {
    private Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy proxyObject;

    public DiagnosticParameterBridge(Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy parameterProxy)
    {
      this.ProxyObject = parameterProxy;
      // Reads the current values at once. ProxyObject must be assigned first, because
      // DiagnosticParameterProxy is derived from it.
      this.UpdateFromProxy();
    }

    public override bool Corrections
    {
      get
      {
        return base.Corrections;
      }
      set
      {
        // Each setter in this class updates the base value and then the proxy. If the proxy
        // throws, the base value already holds the new setting.
        base.Corrections = value;
        this.DiagnosticParameterProxy.setCorrections(value);
      }
    }

    public override bool Diagnostics
    {
      get
      {
        return base.Diagnostics;
      }
      set
      {
        base.Diagnostics = value;
        this.DiagnosticParameterProxy.setDiagnostics(value);
      }
    }

    public override double PositionInterval
    {
      get
      {
        return base.PositionInterval;
      }
      set
      {
        base.PositionInterval = value;
        this.DiagnosticParameterProxy.setPositionInterval(value);
      }
    }

    /// <summary>
    /// Derived from ProxyObject on each access and not cached.
    /// </summary>
    private Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogDiagnosticParameterProxy DiagnosticParameterProxy
    {
      get
      {
        return Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy.getLogDiagnosticParameter(this.ProxyObject);
      }
    }

    public Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy ProxyObject
    {
      get
      {
        return this.proxyObject;
      }
      private set
      {
        this.proxyObject = value;
      }
    }

    public void UpdateFromProxy()
    {
      // Pulls the three values in a fixed order and fetches the sub-proxy anew for each call.
      base.Corrections = this.DiagnosticParameterProxy.getCorrections();
      base.Diagnostics = this.DiagnosticParameterProxy.getDiagnostics();
      base.PositionInterval = this.DiagnosticParameterProxy.getPositionInterval();
    }
  }

  internal class DurationParameterBridge : Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog.LogDurationParameter, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy>
  {
    private Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy proxyObject;

    public DurationParameterBridge(Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy parameterProxy)
    {
      // Unlike the diagnostic and fast-static bridges, this constructor does not call
      // UpdateFromProxy, so Duration keeps the base class value until that method runs.
      this.ProxyObject = parameterProxy;
    }

    public override uint Duration
    {
      get
      {
        return base.Duration;
      }
      set
      {
        // The base value is set before the proxy. Duration is unsigned, so zero is the smallest
        // value that can be sent.
        base.Duration = value;
        this.DurationParameterProxy.setDuration(value);
      }
    }

    private Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogDurationParameterProxy DurationParameterProxy
    {
      get
      {
        return Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy.getLogDurationParameter(this.ProxyObject);
      }
    }

    public Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy ProxyObject
    {
      get
      {
        return this.proxyObject;
      }
      private set
      {
        this.proxyObject = value;
      }
    }

    public void UpdateFromProxy()
    {
      base.Duration = this.DurationParameterProxy.getDuration();
    }
  }

  internal class FastStaticTimeParameterBridge : Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog.LogFastStaticTimeParameter, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy>
  {
    private Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy proxyObject;

    public FastStaticTimeParameterBridge(Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy parameterProxy)
    {
      this.ProxyObject = parameterProxy;
      // Reads all three times right after ProxyObject is set; TimeParameterProxy depends on it.
      this.UpdateFromProxy();
    }

    public override uint Time4SV
    {
      get
      {
        return base.Time4SV;
      }
      set
      {
        // Time4SV, Time5SV and Time6SV each update the base value first and then the matching
        // proxy setter.
        base.Time4SV = value;
        this.TimeParameterProxy.setTime4SV(value);
      }
    }

    public override uint Time5SV
    {
      get
      {
        return base.Time5SV;
      }
      set
      {
        base.Time5SV = value;
        this.TimeParameterProxy.setTime5SV(value);
      }
    }

    public override uint Time6SV
    {
      get
      {
        return base.Time6SV;
      }
      set
      {
        base.Time6SV = value;
        this.TimeParameterProxy.setTime6SV(value);
      }
    }

    /// <summary>
    /// Derived from ProxyObject on every access, so setters and UpdateFromProxy always act on the
    /// current proxy.
    /// </summary>
    private Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogFastStaticTimeParameterProxy TimeParameterProxy
    {
      get
      {
        return Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy.getLogFastStaticTimeParameter(this.ProxyObject);
      }
    }

    public Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ILogParameterProxy ProxyObject
    {
      get
      {
        return this.proxyObject;
      }
      private set
      {
        this.proxyObject = value;
      }
    }

    public void UpdateFromProxy()
    {
      // Copies the three times in order; each line fetches the sub-proxy again.
      base.Time4SV = this.TimeParameterProxy.getTime4SV();
      base.Time5SV = this.TimeParameterProxy.getTime5SV();
      base.Time6SV = this.TimeParameterProxy.getTime6SV();
    }
  }
}
