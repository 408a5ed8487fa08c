/*
 * Adapts a driver-level RTK survey object to the public BrasatecRtkBase API for a connected GNSS
 * sensor. The state properties, queries, factories and survey commands first check that the sensor
 * is connected and throw NotConnectedException otherwise, then forward to surveyProxy and convert
 * enums through the nested MappingTable subclasses, which pair each public value with its driver
 * counterpart. The factory methods wrap driver link, correction-source and feature objects in
 * public wrapper types, and StartSurvey later unwraps them through IProxyObjectHolder to build the
 * driver settings. Driver callbacks arrive on nested listener classes, which turn driver updates
 * into event args and enqueue them; each public event is wired to these listeners through a
 * listener bridge container. StartSurvey and EndSurvey serialize on syncRoot and share the
 * surveySettings field, which StartSurvey sets and EndSurvey clears.
 */
namespace App.ElectronicBubble

{
 using Brimeto.Brasatec.DriverCommon;
 using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;
 using Brimeto.Brasatec.DriverProxy.Common.Bridge;
 using Brimeto.Brasatec.DriverProxy.Gnss;
 using Brimeto.Brasatec.DriverProxy.Gnss.Bridge;
 using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
 using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

 using System;
 using System.Collections.Generic;

 /// <summary>
 /// Can only be constructed for a connected sensor; the driver survey object is fetched once in the
 /// constructor and used by all later calls.
 /// </summary>
 internal class RtkSurveySensor : BrasatecRtkBase

 {
  /// <summary>
  /// Sensor whose ConnectionState is checked before each driver call; it is also handed to the
  /// listener containers and to some wrappers.
  /// </summary>
  readonly ProxyGnssSensor proxySensor;

  /// <summary>
  /// Lock taken only by StartSurvey and EndSurvey, so a start and an end cannot interleave their
  /// driver calls and field updates; the other members don't take it.
  /// </summary>
  readonly Object syncRoot = new Object();

  /// <summary>
  /// Public settings from the last StartSurvey that passed all checks; null before any start and
  /// after EndSurvey. The SurveySettings property returns this field.
  /// </summary>
  SurveySettings surveySettings;

  /// <summary>
  /// Driver survey object from the constructor; state reads, queries, factories, survey commands
  /// and listener registration all go through it.
  /// </summary>
  IBrasatecRTKSurveyProxy surveyProxy;

  /// <summary>
  /// Driver-side copy of the settings built by StartSurvey, stored together with surveySettings
  /// just before the driver's startSurvey is called.
  /// </summary>
  SurveySettingsProxy surveySettingsProxy;

  IProxyObjectHolder<ICorrectionDataSourceProxy> correctionDataSourceHolder;

  /// <summary>
  /// Each container is built with the driver's add and remove listener methods for one kind of
  /// update; the add and remove accessors of the matching public event only forward to it.
  /// </summary>
  readonly ListenerBridgeContainer<SurveyStateChangedEventArgs, SurveyStateListener> surveyStateListeners;

  readonly ListenerBridgeContainer<ReferenceStationUpdateEventArgs, ReferenceStationListener> referenceStationListeners;

  readonly ListenerBridgeContainer<XFillStateChangedEventArgs, XFillStateListener> xFillStateListeners;

  readonly ListenerBridgeContainer<XFillRTXStateChangedEventArgs, XFillRtxStateListener> xFillRtxStateListeners;

  /// <summary>
  /// One container backs two public events, one for each event-args type.
  /// </summary>
  readonly ListenerBridgeContainer2<DatumRtcmParametersEventArgs, DatumRtcmGridResidualsEventArgs, DatumRtcmListener> datumRtcmListeners;

  readonly ListenerBridgeContainer<CorrectionDataReceivedEventArgs, CorrectionDataReceivedListener> correctionDataReceivedListeners;

  /// <summary>
  /// The containers receive method-group delegates bound to surveyProxy, so surveyProxy must be
  /// assigned before they are built, as done here.
  /// </summary>
  public RtkSurveySensor(ProxyGnssSensor gnssSensor, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy brasatecInterface)
  {
   ProxyGnssSensor sensor = gnssSensor;

   this.proxySensor = sensor;

   // Checked before the survey object is fetched, so a disconnected sensor never reaches the
   // driver factory.
   if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
   {
    throw new Brimeto.Brasatec.NotConnectedException();
   }

   surveyProxy = IBrasatecRTKSurveyProxy.getBrasatecRTKSurvey(brasatecInterface);

   
surveyStateListeners = new ListenerBridgeContainer<SurveyStateChangedEventArgs, SurveyStateListener>(proxySensor, surveyProxy.addSurveyStateListener, surveyProxy.removeSurveyStateListener);
referenceStationListeners = new ListenerBridgeContainer<ReferenceStationUpdateEventArgs, ReferenceStationListener>(proxySensor, surveyProxy.addReferenceStationListener, surveyProxy.removeReferenceStationListener);
xFillStateListeners = new ListenerBridgeContainer<XFillStateChangedEventArgs, XFillStateListener>(proxySensor, surveyProxy.addXFillStateListener, surveyProxy.removeXFillStateListener);
xFillRtxStateListeners = new ListenerBridgeContainer<XFillRTXStateChangedEventArgs, XFillRtxStateListener>(proxySensor, surveyProxy.addXFillRTXStateListener, surveyProxy.removeXFillRTXStateListener);
datumRtcmListeners = new ListenerBridgeContainer2<DatumRtcmParametersEventArgs, DatumRtcmGridResidualsEventArgs, DatumRtcmListener>(proxySensor, surveyProxy.addRTCMOnlineTransformationListener, surveyProxy.removeRTCMOnlineTransformationListener);
// Passes gnssSensor where the others pass proxySensor; both refer to the same object here.
correctionDataReceivedListeners = new ListenerBridgeContainer<CorrectionDataReceivedEventArgs, CorrectionDataReceivedListener>(gnssSensor, surveyProxy.addCorrectionDataReceivedListener, surveyProxy.removeCorrectionDataReceivedListener);

  }

  /// <summary>
  /// Read live from the driver on every get, so two reads in a row can return different states.
  /// </summary>
  public override SurveyState SurveyState
  {

   get
   {
    if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
    {
     throw new Brimeto.Brasatec.NotConnectedException();
    }

    // The driver value is converted back to the public enum, e.g. SurveyState_LinkDown becomes
    // SurveyState.LinkDown.
    return MappingTable<SurveyStateMap, SurveyState, SurveyStateProxy>.Map.MapValueToKey(surveyProxy.getSurveyState());
   }

   protected set { /* Since SurveyState can change behind our back there is no sense in setting the state */ }
  }

  public override XFillState XFillState
  {

   get
   {
    if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
    {
     throw new Brimeto.Brasatec.NotConnectedException();
    }

    return MappingTable<XFillStateMap, XFillState, XFillStateProxy>.Map.MapValueToKey(surveyProxy.getXFillState());
   }

   protected set { /* Since XFillState can change behind our back there is no sense in setting xfill state */ }
  }

  public override XFillRTXState XFillRTXState
  {

   get
   {
    if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
    {
     throw new Brimeto.Brasatec.NotConnectedException();
    }

    return MappingTable<XFillRtxStateMap, XFillRTXState, XFillRTXStateProxy>.Map.MapValueToKey(surveyProxy.getXFillRTXState());
   }

   protected set { /* Since XFillRTXState can change behind our back there is no sense in setting xfill RTX state */ }
  }

  public sealed override event EventHandler<SurveyStateChangedEventArgs> SurveyStateChanged
  {

   add { surveyStateListeners.Add(value); }
   remove { surveyStateListeners.Remove(value); }
  }

  public override event EventHandler<ReferenceStationUpdateEventArgs> ReferenceStationUpdated
  {

   add { referenceStationListeners.Add(value); }
   remove { referenceStationListeners.Remove(value); }
  }

  public override event EventHandler<XFillStateChangedEventArgs> XFillStateChanged
  {

   add { xFillStateListeners.Add(value); }
   remove { xFillStateListeners.Remove(value); }
  }

  public override event EventHandler<XFillRTXStateChangedEventArgs> XFillRTXStateChanged
  {

   add { xFillRtxStateListeners.Add(value); }
   remove { xFillRtxStateListeners.Remove(value); }
  }

  public override event EventHandler<DatumRtcmParametersEventArgs> DatumRTCMParametersUpdate
  {

   // Both DatumRTCM events share datumRtcmListeners; the compile-time type of value selects the
   // Add or Remove overload for parameters or for grid residuals.
   add { datumRtcmListeners.Add(value); }
   remove { datumRtcmListeners.Remove(value); }
  }

  public override event EventHandler<DatumRtcmGridResidualsEventArgs> DatumRTCMGridResidualsUpdate
  {

   add { datumRtcmListeners.Add(value); }
   remove { datumRtcmListeners.Remove(value); }
  }

  public override event EventHandler<CorrectionDataReceivedEventArgs> DataReceived
  {

   add { correctionDataReceivedListeners.Add(value); }
   remove { correctionDataReceivedListeners.Remove(value); }
  }

  /// <summary>
  /// Returns the settings stored by the last successful StartSurvey, or null when none is stored.
  /// Before returning, it asks the link-parameter and correction-source wrappers that implement
  /// IProxyObjectHolder to refresh from their driver objects, so the caller sees values the driver
  /// may have changed; parts of any other type become null after the as-cast and are skipped by
  /// UpdateHolder.
  /// </summary>
  public override SurveySettings SurveySettings

  {
   get
   {
    if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
    {
     throw new Brimeto.Brasatec.NotConnectedException();
    }

    {
     SurveySettings ss = surveySettings;

     if (ss != null)
     {
      this.UpdateHolder<ICorrectionDataSourceProxy>(surveySettings.CorrectionDataSource as IProxyObjectHolder<ICorrectionDataSourceProxy>);
      this.UpdateHolder<ILinkParameterProxy>(surveySettings.LinkParameter as IProxyObjectHolder<ILinkParameterProxy>);
     }

     return surveySettings;
    }
   }
  }

  /// <summary>
  /// Settings must be given; the parts are checked where StartSurvey converts them.
  /// </summary>
  void CheckSettings(SurveySettings settings)
  {
   if (settings == null)
   {
    throw new ArgumentNullException("settings");
   }
  }

  /// <summary>
  /// Refreshes a wrapper from its driver object and does nothing when the caller's as-cast found no
  /// holder.
  /// </summary>
  void UpdateHolder<T>(IProxyObjectHolder<T> holder)

  {
   if (holder != null)
   {
    holder.UpdateFromProxy();
   }
  }

  /// <summary>
  /// Written as an iterator, so neither the connection check nor the driver call runs until the
  /// caller starts enumerating; a NotConnectedException surfaces at the first MoveNext, not at this
  /// call. Each driver value is mapped back to the public enum.
  /// </summary>
  public override IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes()
  {
   if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
   {
    throw new Brimeto.Brasatec.NotConnectedException();
   }

   var proxies = surveyProxy.listSupportedLinkParameterTypes();
   foreach (var proxy in proxies)
   {
    yield return LinkParameterTypeMap.Map.MapValueToKey(proxy);
   }
  }

  /// <summary>
  /// Also deferred until enumeration. The public link type is mapped to the driver type first, e.g.
  /// InternalRadio becomes LinkParameterType_InternalRadio, and each returned driver source type is
  /// mapped back.
  /// </summary>
  public override IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType)
  {
   if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
   {
    throw new Brimeto.Brasatec.NotConnectedException();
   }

   var proxies = surveyProxy.listSupportedCorrectionDataSourceTypes(LinkParameterTypeMap.Map.MapKeyToValue(linkParameterType));
   foreach (var proxy in proxies)
   {
    yield return CorrectionDataSourceTypeMap.Map.MapValueToKey(proxy);
   }
  }

  /// <summary>
  /// Same deferred pattern, listing the features the driver offers for the given correction data
  /// source type.
  /// </summary>
  public override IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType)
  {
   if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
   {
    throw new Brimeto.Brasatec.NotConnectedException();
   }

   var proxies = surveyProxy.listSupportedRTKFeatureTypes(CorrectionDataSourceTypeMap.Map.MapKeyToValue(correctionDataSourceType));
   foreach (var proxy in proxies)
   {
    yield return RtkFeatureTypeMap.Map.MapValueToKey(proxy);
   }
  }

  /// <summary>
  /// Returns a public wrapper around a new driver link object, or null for ControllerModem and
  /// WiFiModem. Only the InternalModem wrapper also receives the sensor. Every type with an entry
  /// in LinkParameterTypeMap has a case in the switch, so a new link type needs both.
  /// </summary>
  public override ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType)
  {
   if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
   {
    throw new Brimeto.Brasatec.NotConnectedException();
   }

   // The driver has no link type for the Wi-Fi modem, so no driver object is created for it.
   if (linkParameterType == LinkParameterType.WiFiModem)
   {
    return null;
   }

   // The driver object is created before the switch, so it also exists for the controller modem,
   // which returns null.
   var proxy = surveyProxy.createLinkParameter(LinkParameterTypeMap.Map.MapKeyToValue(linkParameterType));

   switch (linkParameterType)
   {
    case LinkParameterType.InternalInternet:
     return new InternetLinkParameter(proxy);
    case LinkParameterType.InternalModem:
     return new InternalModemLinkParameter(proxySensor, proxy);
    case LinkParameterType.InternalRadio:
     return new InternalRadioLinkParameter(proxy);
    case LinkParameterType.InternalBluetooth:
     return new LinkParameterBluetoothAdapter(proxy);
    case LinkParameterType.ExternalRadio:
     return new ExternalRadioLinkParameter(proxy);
    case LinkParameterType.RTXSatellite:
     return new RtxSatelliteLinkParameter(proxy);
    case LinkParameterType.SBASSatellite:
     return new SbasSatelliteLinkParameter(proxy);
    case LinkParameterType.BluetoothModem:
     return new BluetoothModemLinkParameter(proxy);

    case LinkParameterType.ControllerModem:
    case LinkParameterType.WiFiModem:
     return null;

    // Reached only for values the switch does not name.
    default:
     throw new ArgumentOutOfRangeException("linkParameterType");
   }
  }

  /// <summary>
  /// Creates a driver correction data source of the mapped type and wraps it in the public class
  /// for that type. The NTRIP, NTRIP-with-VRS, internal GSM, direct IP client, RTX-via-IP and SBAS
  /// wrappers also receive the sensor. The switch names exactly the thirteen types in
  /// CorrectionDataSourceTypeMap, so a new type needs an entry in both.
  /// </summary>
  public override ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType)
  {
   if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
   {
    throw new Brimeto.Brasatec.NotConnectedException();
   }

   var proxy = surveyProxy.createCorrectionDataSource(CorrectionDataSourceTypeMap.Map.MapKeyToValue(correctionDataSourceType));

   switch (correctionDataSourceType)
   {
    case CorrectionDataSourceType.NTRIP:
     return new NtripCorrectionDataSource(proxySensor, proxy);
    case CorrectionDataSourceType.NTRIPWithVRSPosition:
     return new NtripVrsCorrectionDataSource(proxySensor, proxy);
    case CorrectionDataSourceType.GSMInternal:
     return new GsmCorrectionDataSource(proxySensor, proxy);
    case CorrectionDataSourceType.GSM:
     return new ExternalGsmCorrectionDataSource(proxy);
    case CorrectionDataSourceType.BluetoothRover:
     // The rover wrapper gets ReconnectBluetoothDevice as a callback, which reaches the driver
     // through this object's surveyProxy.
     return new BluetoothRoverCorrectionDataSource(proxy, ReconnectBluetoothDevice);
    case CorrectionDataSourceType.BluetoothBase:
     return new BluetoothBaseCorrectionDataSource(proxy);
    case CorrectionDataSourceType.RadioRover:
     return new RadioRoverCorrectionDataSource(proxy);
    case CorrectionDataSourceType.RadioBase:
     return new RadioBaseCorrectionDataSource(proxy);
    case CorrectionDataSourceType.DirectIPClient:
     return new DirectIpCorrectionSource(proxySensor, proxy);
    case CorrectionDataSourceType.DirectIPBase:
     return new DirectIpBaseCorrectionDataSource(proxy);
    case CorrectionDataSourceType.RtxViaIp:
     return new RtxViaIpCorrectionSource(proxySensor, proxy);
    case CorrectionDataSourceType.RtxViaSatellite:
     return new RtxViaSatelliteCorrectionSource(proxy);
    case CorrectionDataSourceType.SBAS:
     return new CorrectionDataSourceAdapter(proxySensor, proxy);

    default:
     throw new ArgumentOutOfRangeException("correctionDataSourceType");
   }
  }

  /// <summary>
  /// Only XFill and SBAS appear in RtkFeatureTypeMap and in the switch; XFill uses the general
  /// RtkFeatureWrapper, SBAS its own adapter.
  /// </summary>
  public override IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType)
  {
   if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
   {
    throw new Brimeto.Brasatec.NotConnectedException();
   }

   // The public type is mapped before the driver call, e.g. XFill becomes RTKFeatureType_XFill.
   var proxy = surveyProxy.createRTKFeature(RtkFeatureTypeMap.Map.MapKeyToValue(rtkFeatureType));
   switch (rtkFeatureType)
   {
    case RtkFeatureType.XFill:
     return new RtkFeatureWrapper(proxy);
    case RtkFeatureType.SBAS:
     return new RtkFeatureSbasAdapter(proxy);
    default:
     throw new ArgumentOutOfRangeException("rtkFeatureType");
   }
  }

  /// <summary>
  /// Validates the public settings, converts them into a SurveySettingsProxy and starts the driver
  /// survey, all under syncRoot so it cannot run alongside EndSurvey. The checks run in order:
  /// connection, an already running survey, null settings, then the type of each part. Any failed
  /// check throws before either settings field changes.
  /// </summary>
  public override void StartSurvey(SurveySettings settings)
  {
   void Function()
   {
    if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
    {
     throw new Brimeto.Brasatec.NotConnectedException();
    }

    // Only the Running state is refused; a survey in the Starting, Ending or LinkDown state is not
    // rejected here.
    if (surveyProxy.getSurveyState() == SurveyStateProxy.SurveyState_Running)
    {
     throw new Brimeto.Brasatec.BrasatecException("A RTK Survey already running", -1);
    }

    this.CheckSettings(settings);

    // Each part must implement IProxyObjectHolder, as the wrappers from this class's factories do,
    // because the driver needs the underlying proxy object; any other implementation of the public
    // interface, or a null part, fails the as-cast and throws ArgumentException.
    var lp = settings.LinkParameter as IProxyObjectHolder<ILinkParameterProxy>;
    if (lp == null)
    {
     throw new ArgumentException("Unknown LinkParameter subclass", "settings");
    }

    var cds = settings.CorrectionDataSource as IProxyObjectHolder<ICorrectionDataSourceProxy>;
    if (cds == null)
    {
     throw new ArgumentException("Unknown CorrectionDataSource subclass", "settings");
    }

    var proxySurveySettings = new SurveySettingsProxy(lp.ProxyObject, cds.ProxyObject);
    // Features are unwrapped the same way; one unknown feature fails the whole start, and the
    // local proxy settings with any features already added are discarded.
    foreach (var f in settings.Features)
    {
     var rtkFeatureProxy = f as IProxyObjectHolder<IRTKFeatureProxy>;
     if (rtkFeatureProxy == null)
     {
      throw new ArgumentException("Unknown RTKFeature subclass", "settings");
     }

     proxySurveySettings.addRTKFeatures(rtkFeatureProxy.ProxyObject);
    }

    // Both fields are stored before the driver call, so if startSurvey throws they still hold the
    // new settings.
    surveySettings = settings;
    this.surveySettingsProxy = proxySurveySettings;
    surveyProxy.startSurvey(this.surveySettingsProxy);
   }

   // The local function runs inside the lock, so its early throws release the lock as the lock
   // statement exits.
   lock (syncRoot)
   {
    Function();
   }
  }

  /// <summary>
  /// Not synchronized with syncRoot and leaves surveySettings unchanged; it only forwards the
  /// cancel to the driver after the connection check.
  /// </summary>
  public override void CancelStartSurvey()

  {
   if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
   {
    throw new Brimeto.Brasatec.NotConnectedException();
   }

   surveyProxy.cancelStartSurvey();
  }

  /// <summary>
  /// Ends the driver survey under syncRoot and then clears the stored settings, so SurveySettings
  /// returns null afterwards. The local function is declared after its call, which C# allows. If
  /// the connection check or endSurvey throws, the fields keep their values.
  /// </summary>
  public override void EndSurvey()
  {
   lock (syncRoot)
   {
    Function();
   }

   void Function()
   {
    if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
    {
     throw new Brimeto.Brasatec.NotConnectedException();
    }

    surveyProxy.endSurvey();
    correctionDataSourceHolder = null;
    surveySettings = null;
   }
  }

  /// <summary>
  /// Maps the public link type to the driver's and asks the driver to disconnect that link's
  /// correction source; the stored settings are left unchanged.
  /// </summary>
  public override void DisconnectCorrectionSource(LinkParameterType linkParameterType)
  {
   if (proxySensor.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Connected)
   {
    throw new Brimeto.Brasatec.NotConnectedException();
   }

   var proxy = LinkParameterTypeMap.Map.MapKeyToValue(linkParameterType);
   surveyProxy.disconnectCorrectionSource(proxy);
  }

  /// <summary>
  /// Callback for the Bluetooth rover wrapper. Each call creates a fresh driver BluetoothRover
  /// correction source, takes its Bluetooth-rover settings view and asks it to reconnect; unlike
  /// the public members, it makes no connection check.
  /// </summary>
  void ReconnectBluetoothDevice()
  {
   ICorrectionDataSourceProxy.getCorrectionDataSourceBluetoothRoverSettings(surveyProxy.createCorrectionDataSource(CorrectionDataSourceTypeMap.Map.MapKeyToValue(CorrectionDataSourceType.BluetoothRover))).reconnectBluetoothDevice();
  }

  /// <summary>
  /// Pairs public link types with driver values; MapKeyToValue converts from public to driver and
  /// MapValueToKey the other way. WiFiModem has no entry here.
  /// </summary>
  class LinkParameterTypeMap : MappingTable<LinkParameterTypeMap, LinkParameterType, LinkParameterTypeProxy>

  {
   protected override void Fill()

   {
    Add(LinkParameterType.InternalInternet, LinkParameterTypeProxy.LinkParameterType_InternalInternet);

    Add(LinkParameterType.InternalRadio, LinkParameterTypeProxy.LinkParameterType_InternalRadio);

    Add(LinkParameterType.InternalBluetooth, LinkParameterTypeProxy.LinkParameterType_InternalBluetooth);

    Add(LinkParameterType.InternalModem, LinkParameterTypeProxy.LinkParameterType_InternalModem);

    Add(LinkParameterType.ExternalRadio, LinkParameterTypeProxy.LinkParameterType_ExternalRadio);

    Add(LinkParameterType.ControllerModem, LinkParameterTypeProxy.LinkParameterType_ControllerModem);

    Add(LinkParameterType.BluetoothModem, LinkParameterTypeProxy.LinkParameterType_BluetoothModem);

    Add(LinkParameterType.RTXSatellite, LinkParameterTypeProxy.LinkParameterType_RTXSatellite);

    Add(LinkParameterType.SBASSatellite, LinkParameterTypeProxy.LinkParameterType_SBASSatellite);
   }
  }

  /// <summary>
  /// Covers the two feature types that CreateRtkFeature handles.
  /// </summary>
  class RtkFeatureTypeMap : MappingTable<RtkFeatureTypeMap, RtkFeatureType, RTKFeatureTypeProxy>

  {
   protected override void Fill()

   {
    Add(RtkFeatureType.XFill, RTKFeatureTypeProxy.RTKFeatureType_XFill);

    Add(RtkFeatureType.SBAS, RTKFeatureTypeProxy.RTKFeatureType_SBAS);
   }
  }

  /// <summary>
  /// Used by the SurveyState getter and by SurveyStateListener; StartSurvey compares against the
  /// driver's Running value directly instead.
  /// </summary>
  class SurveyStateMap : MappingTable<SurveyStateMap, SurveyState, SurveyStateProxy>

  {
   protected override void Fill()

   {
    Add(SurveyState.NotRunning, SurveyStateProxy.SurveyState_NotRunning);

    Add(SurveyState.Starting, SurveyStateProxy.SurveyState_Starting);

    Add(SurveyState.Running, SurveyStateProxy.SurveyState_Running);

    Add(SurveyState.Ending, SurveyStateProxy.SurveyState_Ending);

    Add(SurveyState.LinkDown, SurveyStateProxy.SurveyState_LinkDown);
   }
  }

  class XFillStateMap : MappingTable<XFillStateMap, XFillState, XFillStateProxy>

  {
   protected override void Fill()

   {
    Add(XFillState.NotReady, XFillStateProxy.XFillState_NotReady);

    Add(XFillState.Ready, XFillStateProxy.XFillState_Ready);

    Add(XFillState.Running, XFillStateProxy.XFillState_Running);
   }
  }

  class XFillRtxStateMap : MappingTable<XFillRtxStateMap, XFillRTXState, XFillRTXStateProxy>

  {
   protected override void Fill()

   {
    Add(XFillRTXState.NotReady, XFillRTXStateProxy.XFillRTXState_NotReady);

    Add(XFillRTXState.Ready, XFillRTXStateProxy.XFillRTXState_Ready);

    Add(XFillRTXState.Running, XFillRTXStateProxy.XFillRTXState_Running);
   }
  }

  /// <summary>
  /// DirectIPClient pairs with the driver's DirectIP value; every other public name matches its
  /// driver name.
  /// </summary>
  class CorrectionDataSourceTypeMap : MappingTable<CorrectionDataSourceTypeMap, CorrectionDataSourceType, CorrectionDataSourceTypeProxy>

  {
   protected override void Fill()

   {
    Add(CorrectionDataSourceType.NTRIP, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_NTRIP);

    Add(CorrectionDataSourceType.GSM, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_GSM);

    Add(CorrectionDataSourceType.GSMInternal, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_GSMInternal);

    Add(CorrectionDataSourceType.RadioRover, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_RadioRover);

    Add(CorrectionDataSourceType.BluetoothRover, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_BluetoothRover);

    Add(CorrectionDataSourceType.BluetoothBase, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_BluetoothBase);

    Add(CorrectionDataSourceType.NTRIPWithVRSPosition, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_NTRIPWithVRSPosition);

    Add(CorrectionDataSourceType.RadioBase, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_RadioBase);

    Add(CorrectionDataSourceType.DirectIPClient, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_DirectIP);

    Add(CorrectionDataSourceType.DirectIPBase, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_DirectIPBase);

    Add(CorrectionDataSourceType.RtxViaSatellite, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_RTXViaSatellite);

    Add(CorrectionDataSourceType.RtxViaIp, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_RTXViaIP);

    Add(CorrectionDataSourceType.SBAS, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_SBAS);
   }
  }

  /// <summary>
  /// Used when converting the height indicator of incoming datum parameters.
  /// </summary>
  class RtcmHeightIndicationMap : MappingTable<RtcmHeightIndicationMap, RtcmHeightIndicationType, RtcmHeightIndicationTypeProxy>

  {
   protected override void Fill()

   {
    Add(RtcmHeightIndicationType.Geometric, RtcmHeightIndicationTypeProxy.RHIT_Geometric);

    Add(RtcmHeightIndicationType.WGS84Physical, RtcmHeightIndicationTypeProxy.RHIT_WGS84Physical);

    Add(RtcmHeightIndicationType.UnknownGeoid, RtcmHeightIndicationTypeProxy.RHIT_UnknownGeoid);
   }
  }

  class RtcmDatumCalculationMap : MappingTable<RtcmDatumCalculationMap, RtcmDatumCalculationType, RtcmDatumCalculationTypeProxy>
  {
  }

  /// <summary>
  /// Bridges driver survey-state callbacks to the public event: the driver calls
  /// onSurveyStateChanged, which maps the state and queues event args on EventInvokeQueue;
  /// EventHandler is not invoked here.
  /// </summary>
  class SurveyStateListener : ISurveyStateListenerProxy, IListenerBridge<SurveyStateChangedEventArgs>

  {
   public IEventInvokeQueue<SurveyStateChangedEventArgs> EventInvokeQueue { get; set; }

   public EventHandler<SurveyStateChangedEventArgs> EventHandler { get; set; }

   public override void onSurveyStateChanged(SurveyStateUpdateProxy surveyStateUpdate)
   {
    // The queue is read once into a local, so a concurrent reset to null between the check and
    // Enqueue cannot cause a null dereference; without a queue the update is dropped.
    var invokeQueue = EventInvokeQueue;
    if (invokeQueue == null)
    {
     return;
    }

    invokeQueue.Enqueue(new SurveyStateChangedEventArgs(MappingTable<SurveyStateMap, SurveyState, SurveyStateProxy>.Map.MapValueToKey(surveyStateUpdate.getSurveyState())));
   }
  }

  class ReferenceStationListener : IReferenceStationListenerProxy, IListenerBridge<ReferenceStationUpdateEventArgs>

  {
   public IEventInvokeQueue<ReferenceStationUpdateEventArgs> EventInvokeQueue { get; set; }

   public EventHandler<ReferenceStationUpdateEventArgs> EventHandler { get; set; }

   /// <summary>
   /// Reads the station, its coordinates and its advanced base data from the driver before checking
   /// the queue, so those reads happen even when the update is then dropped.
   /// </summary>
   public override void onRefereceStationUpdate(ReferenceStationUpdateProxy referenceStationUpdate)
   {
    var rsProxy = referenceStationUpdate.getReferenceStation();
    var coordsProxy = rsProxy.getCoordinates();
    var abdProxy = rsProxy.getAdvancedBaseData();

    var invokeQueue = EventInvokeQueue;
    if (invokeQueue == null)
    {
     return;
    }

    // The Coordinates constructor takes longitude first, then latitude, then height.
    invokeQueue.Enqueue(new ReferenceStationUpdateEventArgs(new ReferenceStation(new Brimeto.Brasatec.Interfaces.Gnss.Coordinates(coordsProxy.getLongitude(), coordsProxy.getLatitude(), coordsProxy.getHeight()), rsProxy.getName(), rsProxy.getID(), rsProxy.getAntennaHeight(), new AdvancedBaseData(abdProxy.getCode(), abdProxy.getAntennaId()))));
   }
  }

  class XFillStateListener : IXFillStateListenerProxy, IListenerBridge<XFillStateChangedEventArgs>

  {
   public IEventInvokeQueue<XFillStateChangedEventArgs> EventInvokeQueue { get; set; }

   public EventHandler<XFillStateChangedEventArgs> EventHandler { get; set; }

   public override void onXFillStateChanged(XFillStateUpdateProxy xfillStateUpdate)
   {
    var invokeQueue = EventInvokeQueue;
    if (invokeQueue == null)
    {
     return;
    }

    invokeQueue.Enqueue(new XFillStateChangedEventArgs(MappingTable<XFillStateMap, XFillState, XFillStateProxy>.Map.MapValueToKey(xfillStateUpdate.getState())));
   }
  }

  class XFillRtxStateListener : IXFillRTXStateListenerProxy, IListenerBridge<XFillRTXStateChangedEventArgs>

  {
   public IEventInvokeQueue<XFillRTXStateChangedEventArgs> EventInvokeQueue { get; set; }

   public EventHandler<XFillRTXStateChangedEventArgs> EventHandler { get; set; }

   public override void onXFillRTXStateChanged(XFillRTXStateUpdateProxy xfillRTXStateUpdate)
   {
    var invokeQueue = EventInvokeQueue;
    if (invokeQueue == null)
    {
     return;
    }

    invokeQueue.Enqueue(new XFillRTXStateChangedEventArgs(MappingTable<XFillRtxStateMap, XFillRTXState, XFillRTXStateProxy>.Map.MapValueToKey(xfillRTXStateUpdate.getState())));
   }
  }

  /// <summary>
  /// Handles both RTCM online-transformation callbacks; EventInvokeQueue takes two event-args
  /// types, so parameters and grid residuals travel through one queue.
  /// </summary>
  class DatumRtcmListener : IRTCMOnlineTransformationListenerProxy, IListenerBridge2<DatumRtcmParametersEventArgs, DatumRtcmGridResidualsEventArgs>

  {
   public IEventInvokeQueue2<DatumRtcmParametersEventArgs, DatumRtcmGridResidualsEventArgs> EventInvokeQueue { get; set; }

   public EventHandler<DatumRtcmParametersEventArgs> EventHandler1 { get; set; }

   public EventHandler<DatumRtcmGridResidualsEventArgs> EventHandler2 { get; set; }

   public override void onDatumRtcmParametersUpdate(DatumRtcmParametersUpdateProxy parameters)
   {
    var datumRTCMParametersProxy = parameters.getDatumRTCMParameters();

    var invokeQueue = EventInvokeQueue;
    if (invokeQueue == null)
    {
     return;
    }

    // Copies every driver field into a new DatumRtcmParameters; the computation and height
    // indicators are the only values converted through mapping tables.
    invokeQueue.Enqueue(new DatumRtcmParametersEventArgs(new DatumRtcmParameters
    {
     MessageNumber = datumRTCMParametersProxy.getMessageNumber(),
     SourceNameCounter = datumRTCMParametersProxy.getSourceNameCounter(),
     SourceName = datumRTCMParametersProxy.getSourceName(),
     SourceKey = datumRTCMParametersProxy.getSourceKey(),
     TargetNameCounter = datumRTCMParametersProxy.getTargetNameCounter(),
     TargetName = datumRTCMParametersProxy.getTargetName(),
     TargetKey = datumRTCMParametersProxy.getTargetKey(),
     SystemIDNumber = datumRTCMParametersProxy.getSystemIDNumber(),
     InvolvedTransformationMessages = datumRTCMParametersProxy.getInvolvedTransformationMessages(),
     PlateNumber = datumRTCMParametersProxy.getPlateNumber(),
     ComputationIndicator = RtcmDatumCalculationMap.Map.MapValueToKey(datumRTCMParametersProxy.getComputationIndicator()),
     HeightIndicator = RtcmHeightIndicationMap.Map.MapValueToKey(datumRTCMParametersProxy.getHeightIndicator()),
     ValidAreaLatOrigin = datumRTCMParametersProxy.getValidAreaLatOrigin(),
     ValidAreaLongOrigin = datumRTCMParametersProxy.getValidAreaLongOrigin(),
     ValidAreaLatExtents = datumRTCMParametersProxy.getValidAreaLatExtents(),
     ValidAreaLongExtents = datumRTCMParametersProxy.getValidAreaLongExtents(),
     DX = datumRTCMParametersProxy.getDX(),
     DY = datumRTCMParametersProxy.getDY(),
     DZ = datumRTCMParametersProxy.getDZ(),
     RX = datumRTCMParametersProxy.getRX(),
     RY = datumRTCMParametersProxy.getRY(),
     RZ = datumRTCMParametersProxy.getRZ(),
     SF = datumRTCMParametersProxy.getSF(),
     MoloBadekasX = datumRTCMParametersProxy.getMoloBadekasX(),
     MoloBadekasY = datumRTCMParametersProxy.getMoloBadekasY(),
     MoloBadekasZ = datumRTCMParametersProxy.getMoloBadekasZ(),
     SourceSemiMajorAxis = datumRTCMParametersProxy.getSourceSemiMajorAxis(),
     SourceSemiMinorAxis = datumRTCMParametersProxy.getSourceSemiMinorAxis(),
     TargetSemiMajorAxis = datumRTCMParametersProxy.getTargetSemiMajorAxis(),
     TargetSemiMinorAxis = datumRTCMParametersProxy.getTargetSemiMinorAxis(),
     Horz7PQualityIndicator = datumRTCMParametersProxy.getHorz7PQualityIndicator(),
     Vert7PQualityIndicator = datumRTCMParametersProxy.getVert7PQualityIndicator()
    }));
   }

   /// <summary>
   /// Reads a sequence once into a new List&lt;double&gt;, so the event args hold values already
   /// read rather than a sequence enumerated again later. A null sequence throws at GetEnumerator.
   /// </summary>
   static IEnumerable<double> CopyToList(IEnumerable<double> values)
   {
    var list = new List<double>();

    using (var enumerator = values.GetEnumerator())
    {
     while (enumerator.MoveNext())
     {
      var e = enumerator.Current;
      list.Add(e);
     }
    }

    return list;
   }

   public override void onDatumRtcmGridResidualsUpdate(DatumRtcmGridResidualsUpdateProxy residuals)
   {
    var datumRTCMGridResidualsProxy = residuals.getDatumRTCMGridResiduals();

    var invokeQueue = EventInvokeQueue;
    if (invokeQueue == null)
    {
     return;
    }

    // The three offset sequences are copied with CopyToList; every other field is assigned as
    // read.
    invokeQueue.Enqueue(new DatumRtcmGridResidualsEventArgs(new DatumRtcmGridResiduals
    {
     MessageNumber = datumRTCMGridResidualsProxy.getMessageNumber(),
     SystemIDNumber = datumRTCMGridResidualsProxy.getSystemIDNumber(),
     HorizontalShiftIndicator = datumRTCMGridResidualsProxy.getHorizontalShiftIndicator(),
     VerticalShiftIndicator = datumRTCMGridResidualsProxy.getVerticalShiftIndicator(),
     GridAreaLatOrigin = datumRTCMGridResidualsProxy.getGridAreaLatOrigin(),
     GridAreaLongOrigin = datumRTCMGridResidualsProxy.getGridAreaLongOrigin(),
     GridAreaLatSpacing = datumRTCMGridResidualsProxy.getGridAreaLatSpacing(),
     GridAreaLongSpacing = datumRTCMGridResidualsProxy.getGridAreaLongSpacing(),
     MeanLatOffset = datumRTCMGridResidualsProxy.getMeanLatOffset(),
     MeanLongOffset = datumRTCMGridResidualsProxy.getMeanLongOffset(),
     MeanAltOffset = datumRTCMGridResidualsProxy.getMeanAltOffset(),
     LatOffsets = CopyToList(datumRTCMGridResidualsProxy.getLatOffsets()),
     LongOffsets = CopyToList(datumRTCMGridResidualsProxy.getLongOffsets()),
     AltOffsets = CopyToList(datumRTCMGridResidualsProxy.getAltOffsets()),
     HorizontalInterpolationMethod = datumRTCMGridResidualsProxy.getHorizontalInterpolationMethod(),
     VerticalInterpolationMethod = datumRTCMGridResidualsProxy.getVerticalInterpolationMethod(),
     HorizontalGridQualityIndicator = datumRTCMGridResidualsProxy.getHorizontalGridQualityIndicator(),
     VerticalGridQualityIndicator = datumRTCMGridResidualsProxy.getVerticalGridQualityIndicator(),
     ModifiedJulianDate = datumRTCMGridResidualsProxy.getModifiedJulianDate()
    }));
   }
  }

  /// <summary>
  /// Forwards the driver's received-bytes value unchanged into CorrectionDataReceivedEventArgs,
  /// with the same null-queue check as the other listeners.
  /// </summary>
  class CorrectionDataReceivedListener : ICorrectionDataReceivedListenerProxy, IListenerBridge<CorrectionDataReceivedEventArgs>

  {
   public IEventInvokeQueue<CorrectionDataReceivedEventArgs> EventInvokeQueue { get; set; }

   public EventHandler<CorrectionDataReceivedEventArgs> EventHandler { get; set; }

   public override void onCorrectionDataReceivedUpdate(CorrectionDataReceivedUpdateProxy byteCountUpdate)
   {
    var invokeQueue = EventInvokeQueue;
    if (invokeQueue == null)
    {
     return;
    }

    invokeQueue.Enqueue(new CorrectionDataReceivedEventArgs(byteCountUpdate.getReceivedBytes()));
   }
  }
 }
}
