/*
 * Builds a snapshot of a connected sensor's descriptive properties through the proxy interface and
 * exposes it as a sequence of ISensorProperty objects. The constructor requires a connected sensor
 * and obtains the properties proxy. It then queries each of six property types once and copies
 * each returned value into a local property object. A type for which getProperty returns null
 * leaves its field null. Later reads of Properties never query the proxy again, but they recheck
 * the connection every time they are enumerated.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Interfaces.SensorProperties;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.SensorProperties;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features.SensorProperties
{
  public class BrasatecSensorProperties : BrasatecSensorPropertiesBase
  {
    private readonly ProxySensor _sensor;
    /// <summary>
    /// These fields hold values copied at construction. A null field means the proxy returned no
    /// such property, and Properties skips it.
    /// </summary>
    private readonly ISensorFirmwareProperty _firmwareProperty;
    private readonly ISensorNameProperty _nameProperty;
    private readonly ISensorModelProperty _modelProperty;
    private readonly ISensorSerialNumberProperty _serialNumberProperty;
    private readonly ISensorInstalledMemoryProperty _installedMemoryProperty;
    private readonly ISensorFirmwareWarrantyDateProperty _firmwareWarrantyDateProperty;
    private IBrasatecSensorPropertiesProxy _interface;

    protected override IEnumerable<ISensorProperty> Properties
    {
      get
      {
        // Because this getter is an iterator, the connection check and any NotConnectedException
        // happen when enumeration starts, not when the property is read.
        if (this._sensor.ConnectionState != ConnectionState.Connected)
          throw new NotConnectedException();
        // Yield order is name, model, serial number, firmware, warranty date, then installed
        // memory, which differs from the order in which the constructor queries them.
        if (this._nameProperty != null)
          yield return (ISensorProperty) this._nameProperty;
        if (this._modelProperty != null)
          yield return (ISensorProperty) this._modelProperty;
        if (this._serialNumberProperty != null)
          yield return (ISensorProperty) this._serialNumberProperty;
        if (this._firmwareProperty != null)
          yield return (ISensorProperty) this._firmwareProperty;
        if (this._firmwareWarrantyDateProperty != null)
          yield return (ISensorProperty) this._firmwareWarrantyDateProperty;
        if (this._installedMemoryProperty != null)
          yield return (ISensorProperty) this._installedMemoryProperty;
      }
    }

    protected IBrasatecSensorPropertiesProxy Interface
    {
      get
      {
        return this._interface;
      }
    }

    public BrasatecSensorProperties(ProxySensor proxySensor, IBrasatecInterfaceProxy interfaceProxy)
    {
      this._sensor = proxySensor;
      // Checked before any proxy call, so a disconnected sensor fails here before anything is
      // queried.
      if (this._sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();
      // Must be assigned before the getProperty calls below, which all go through Interface.
      this._interface = IBrasatecSensorPropertiesProxy.getBrasatecSensorProperties(interfaceProxy);
      ISensorPropertyProxy property1 = this.Interface.getProperty(SensorPropertyTypeProxy.SPT_Firmware);
      if (property1 != null)
      {
        string str = ISensorPropertyProxy.getSensorFirmwareProperty(property1).getValue();
        this._firmwareProperty = (ISensorFirmwareProperty) new SensorFirmwareProperty()
        {
          Value = str
        };
      }
      ISensorPropertyProxy property2 = this.Interface.getProperty(SensorPropertyTypeProxy.SPT_FirmwareWarrantyDate);
      if (property2 != null)
      {
        long val = ISensorPropertyProxy.getSensorFirmwareWarrantyDateProperty(property2).getValue();
        this._firmwareWarrantyDateProperty = (ISensorFirmwareWarrantyDateProperty) new SensorFirmwareWarrantyDateProperty()
        {
          // The proxy value is a count of seconds added to the epoch built here. For example,
          // 86400 adds one day and 0 yields the epoch itself. The DateTime constructor used leaves
          // DateTimeKind unspecified.
          Value = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds((double) val)
        };
      }
      ISensorPropertyProxy property3 = this.Interface.getProperty(SensorPropertyTypeProxy.SPT_Name);
      if (property3 != null)
      {
        string str = ISensorPropertyProxy.getSensorNameProperty(property3).getValue();
        this._nameProperty = (ISensorNameProperty) new SensorNameProperty()
        {
          Value = str
        };
      }
      ISensorPropertyProxy property4 = this.Interface.getProperty(SensorPropertyTypeProxy.SPT_Model);
      if (property4 != null)
      {
        string str = ISensorPropertyProxy.getSensorModelProperty(property4).getValue();
        this._modelProperty = (ISensorModelProperty) new SensorModelProperty()
        {
          Value = str
        };
      }
      ISensorPropertyProxy property5 = this.Interface.getProperty(SensorPropertyTypeProxy.SPT_SerialNumber);
      if (property5 != null)
      {
        string str = ISensorPropertyProxy.getSensorSerialNumberProperty(property5).getValue();
        this._serialNumberProperty = (ISensorSerialNumberProperty) new SensorSerialNumberProperty()
        {
          Value = str
        };
      }
      ISensorPropertyProxy property6 = this.Interface.getProperty(SensorPropertyTypeProxy.SPT_InstalledMemory);
      if (property6 != null)
      {
        // Stored as the raw long from the proxy, with no unit conversion.
        long val = ISensorPropertyProxy.getInstalledMemoryProperty(property6).getValue();
        this._installedMemoryProperty = (ISensorInstalledMemoryProperty) new SensorInstalledMemoryProperty()
        {
          Value = val
        };
      }
    }
  }
}
