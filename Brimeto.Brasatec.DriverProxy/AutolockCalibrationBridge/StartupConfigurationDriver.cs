/*
 * Adapts startup-mode configuration of a connected total-station sensor to the Brasatec driver
 * base class. Each call is forwarded to a startup configuration proxy, which is obtained from the
 * interface proxy at construction. Modes cross the boundary through StartupModeMap, which pairs
 * each StartupMode with the proxy value of the same name in both directions. The constructor and
 * every public method first require the sensor to be connected and otherwise throw
 * NotConnectedException.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.StartupConfiguration;
using Brimeto.Brasatec.Interfaces.StartupConfiguration;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using System.Collections.Generic;
using System.Linq;

namespace AutolockCalibrationBridge
{
   internal class StartupConfigurationDriver : BrasatecStartupConfigurationBase
   {
      private readonly TotalStationSensor sensor;
      private readonly IBrasatecStartupConfigurationProxy startupConfigurationProxy;
      /// <summary>
      /// Locked by GetStartupMode and SetStartupMode, so that a read and a write of the mode, each
      /// with its own connection check, cannot interleave.
      /// </summary>
      private readonly object syncRoot = new object();

      /// <summary>
      /// Four pairs. MapKeyToValue turns driver modes into proxy modes when setting, and
      /// MapValueToKey turns proxy values back when reading or listing.
      /// </summary>
      private class StartupModeMap : MappingTable<StartupModeMap, StartupMode, StartupModeProxy>
      {
         protected override void Fill()
         {
            Add(StartupMode.MutuallyExclusive, StartupModeProxy.MutuallyExclusive);
            Add(StartupMode.SimultaneousMode_0, StartupModeProxy.SimultaneousMode_0);
            Add(StartupMode.SimultaneousMode_1, StartupModeProxy.SimultaneousMode_1);
            Add(StartupMode.SimultaneousMode_2, StartupModeProxy.SimultaneousMode_2);
         }
      }

      public StartupConfigurationDriver(TotalStationSensor totalStationSensor, IBrasatecInterfaceProxy interfaceProxy)
      {
         sensor = totalStationSensor;
         // The proxy is only looked up once the sensor reports Connected, so a driver is never
         // built over a disconnected sensor.
         if (sensor.ConnectionState != ConnectionState.Connected)
            throw new NotConnectedException();

         startupConfigurationProxy = IBrasatecStartupConfigurationProxy.getBrasatecStartupConfiguration(interfaceProxy);
      }

      public override IEnumerable<StartupMode> ListSupportedStartupModes()
      {
         if (sensor.ConnectionState != ConnectionState.Connected)
            throw new NotConnectedException();

         var supportedModes = startupConfigurationProxy.listSupportedStartupModes();
         // Select is lazy, so each proxy mode is mapped only when the caller enumerates the
         // result, after the connection check has already passed.
         return supportedModes.Select(modeProxy => StartupModeMap.Map.MapValueToKey(modeProxy));
      }

      public override StartupMode GetStartupMode()
      {
         lock (syncRoot)
         {
            if (sensor.ConnectionState != ConnectionState.Connected)
               throw new NotConnectedException();

            return StartupModeMap.Map.MapValueToKey(startupConfigurationProxy.getStartupMode());
         }
      }

      public override void SetStartupMode(StartupMode startupMode)
      {
         lock (syncRoot)
         {
            if (sensor.ConnectionState != ConnectionState.Connected)
               throw new NotConnectedException();

            startupConfigurationProxy.setStartupMode(StartupModeMap.Map.MapKeyToValue(startupMode));
         }
      }
   }
}
