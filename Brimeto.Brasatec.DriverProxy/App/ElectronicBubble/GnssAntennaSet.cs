/*
 * Exposes antenna selection on a connected GNSS sensor. It lists the supported types, fetches an
 * antenna of a given type wrapped in an internal or external adapter, and applies an external
 * adapter as the active antenna. Each call first checks that the sensor is connected, and the
 * mapping table converts between AntennaType and AntennaTypeProxy in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Antenna;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Gnss.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Antenna;

namespace App.ElectronicBubble
{
  internal class GnssAntennaSet : BrasatecAntennaBase
  {
    /// <summary>
    /// Two-way map with one pair per antenna type; a type added to either enum needs a pair here
    /// before the methods below can map it.
    /// </summary>
    private class AntennaTypeMappingTable : MappingTable<AntennaTypeMappingTable, AntennaType, AntennaTypeProxy>
    {
      protected override void Fill()
      {
        Add(AntennaType.External, AntennaTypeProxy.External);
        Add(AntennaType.Internal, AntennaTypeProxy.Internal);
      }
    }

    private readonly ProxyGnssSensor sensor;
    private readonly IBrasatecAntennaProxy brasatecAntenna;
    /// <summary>
    /// Serializes GetAntenna and SetAntenna on this instance; ListSupportedAntennaTypes runs
    /// outside the lock.
    /// </summary>
    private readonly object syncRoot = new object();

    public GnssAntennaSet(ProxyGnssSensor proxySensor, IBrasatecInterfaceProxy brasatecInterface)
    {
      sensor = proxySensor;
      if (sensor.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();
      brasatecAntenna = IBrasatecAntennaProxy.getBrasatecAntenna(brasatecInterface);
    }

    public override IEnumerable<AntennaType> ListSupportedAntennaTypes()
    {
      if (sensor.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();
      AntennaTypeVector vector = brasatecAntenna.listSupportedAntennaTypes();
      // Select is deferred: the native vector is fetched now, after the connection check, but each
      // entry is mapped only when the caller enumerates the result.
      return vector.Select(delegate(AntennaTypeProxy antennaTypeProxy)
        {
          return MappingTable<AntennaTypeMappingTable, AntennaType, AntennaTypeProxy>.Map.MapValueToKey(antennaTypeProxy);
        });
    }

    public override IAntenna GetAntenna(AntennaType type)
    {
      lock (syncRoot)
      {
        if (sensor.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();
        // Every call builds a new adapter around the returned proxy, so two calls for the same
        // type give distinct objects.
        IAntennaProxy antennaProxy = brasatecAntenna.getAntenna(MappingTable<AntennaTypeMappingTable, AntennaType, AntennaTypeProxy>.Map.MapKeyToValue(type));
        if (type == AntennaType.Internal)
        {
          return new InternalAntennaAdapter(antennaProxy);
        }

        if (type == AntennaType.External)
        {
          return new ExternalAntennaAdapter(antennaProxy);
        }

        throw new ArgumentOutOfRangeException("type");
      }
    }

    public override void SetAntenna(IAntennaExternal antenna)
    {
      lock (syncRoot)
      {
        if (sensor.ConnectionState != ConnectionState.Connected) throw new NotConnectedException();
        // Only an antenna that carries a native proxy, such as ExternalAntennaAdapter, can be
        // applied. Any other implementation, and null, makes 'as' yield null and ends in the
        // ArgumentException.
        IProxyObjectHolder<IAntennaProxy> holder = antenna as IProxyObjectHolder<IAntennaProxy>;
        if (holder != null)
        {
          brasatecAntenna.setAntenna(IAntennaExternalProxy.getAntennaExternal(holder.ProxyObject));
          return;
        }
        throw new ArgumentException("Unknown antenna subclass", "antenna");
      }
    }
  }
}
