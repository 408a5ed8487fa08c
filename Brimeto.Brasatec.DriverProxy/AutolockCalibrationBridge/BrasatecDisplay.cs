/*
 * Exposes the instrument's beta display interface through the common display base class. The
 * sensor must be connected when the object is built. Most operations also check that it is
 * connected, and throw NotConnectedException otherwise. Display elements are created through the
 * proxy, then wrapped as text or bitmap elements. Later they are handed back by their proxy
 * objects to redraw the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Interfaces.Display;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Display;

namespace AutolockCalibrationBridge
{
  internal class BrasatecDisplay : BrasatecDisplayBase
  {
    private readonly TotalStationSensor sensor;
    private readonly IBrasatecDisplayBetaProxy brasatecDisplayBetaProxy;
    private DisplayElementVector displayElementVector;
    private ButtonListenerAdapter buttonListenerProxy;

    public BrasatecDisplay(TotalStationSensor sensor, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy brasatecInterfaceProxy)
      : base(new ButtonListenerBridge(IBrasatecDisplayBetaProxy.getBrasatecDisplayBeta(brasatecInterfaceProxy).getDefaultButtonListener()))
    {
      this.sensor = sensor;
      if (this.sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      this.brasatecDisplayBetaProxy = IBrasatecDisplayBetaProxy.getBrasatecDisplayBeta(brasatecInterfaceProxy);
    }

    public override IEnumerable<DisplayElementType> ListSupportedElementTypes()
    {
      if (this.sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      DisplayElementTypeVector displayElementTypeVector = this.brasatecDisplayBetaProxy.listSupportedElementTypes();
      return displayElementTypeVector.Select(elementType => ElementTypeMap.Map.MapValueToKey(elementType));
    }

    public override IEnumerable<ButtonType> ListSupportedButtonTypes()
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// A bridge is unwrapped and its own proxy restored. Any other listener is wrapped in an
    /// adapter that is kept in a field, so this object holds a reference to it for as long as it is
    /// installed.
    /// </summary>
    public override void SetButtonListener(IButtonListener listener)
    {
      if (listener is ButtonListenerBridge)
      {
        this.brasatecDisplayBetaProxy.setButtonListener((listener as ButtonListenerBridge).ProxyObject);
        return;
      }
      this.buttonListenerProxy = new ButtonListenerAdapter(listener);
      this.brasatecDisplayBetaProxy.setButtonListener(this.buttonListenerProxy);
    }

    public override IDisplayElement CreateDisplayElement(DisplayElementType type)
    {
      if (this.sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      IDisplayElementProxy objectProxy = this.brasatecDisplayBetaProxy.createDisplayElement(ElementTypeMap.Map.MapKeyToValue(type));
      // The proxy returns null for a type the device cannot create; that case is reported as an
      // argument error.
      if (objectProxy == null)
        throw new ArgumentException("Unsupported display element type", "type");
      IDisplayElement displayElement = null;
      // Only Text and Bitmap get a wrapper; any other type returns null.
      if (type == DisplayElementType.Text)
        displayElement = new TextDisplayElement(objectProxy);
      else if (type == DisplayElementType.Bitmap)
        displayElement = new BitmapDisplayElement(objectProxy);
      return displayElement;
    }

    public override void UpdateDisplay(IEnumerable<IDisplayElement> displayElements)
    {
      if (this.sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      // A fresh vector is built on every call and kept in a field. Elements not created through a
      // proxy cause an exception before anything is sent, so the display is never partly updated.
      this.displayElementVector = new DisplayElementVector();
      foreach (IDisplayElement displayElement in displayElements)
      {
        IProxyObjectHolder<IDisplayElementProxy> proxyObjectHolder = displayElement as IProxyObjectHolder<IDisplayElementProxy>;
        if (proxyObjectHolder == null)
          throw new ArgumentException("Unknown display element", "displayElements");
        this.displayElementVector.Add(proxyObjectHolder.ProxyObject);
      }
      this.brasatecDisplayBetaProxy.updateDisplay(this.displayElementVector);
    }

    public override void ClearDisplay()
    {
      if (this.sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      this.brasatecDisplayBetaProxy.clearDisplay();
    }

    public override bool GetIllumination()
    {
      if (this.sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      return this.brasatecDisplayBetaProxy.getIllumination();
    }

    public override void SetIllumination(bool on)
    {
      if (this.sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      this.brasatecDisplayBetaProxy.setIllumination(on);
    }

    /// <summary>
    /// Pairs each public element type with its proxy value, in both directions. It has exactly two
    /// entries.
    /// </summary>
    private class ElementTypeMap : Brimeto.Brasatec.DriverCommon.MappingTable<ElementTypeMap, DisplayElementType, DisplayElementTypeProxy>
    {
      protected override void Fill()
      {
        this.Add(DisplayElementType.Text, DisplayElementTypeProxy.DET_Text);
        this.Add(DisplayElementType.Bitmap, DisplayElementTypeProxy.DET_Bitmap);
      }
    }
  }
}
