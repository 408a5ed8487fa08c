/*
 * Exposes status-light control of a connected total-station sensor through the Brasatec
 * status-light base class. Calls are forwarded to a status light proxy, which is obtained from the
 * interface proxy at construction. Two mapping tables translate light types and light states
 * between driver and proxy enums. Reads pass through ToConfiguration, which copies type,
 * brightness, current state and supported states into a StatusLightConfiguration. Writes pass
 * through ToProxyConfiguration, which has the proxy create a configuration for the type and then
 * sets state and brightness on it. The constructor and the create, list and set calls throw
 * NotConnectedException unless the sensor is connected.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.StatusLight;
using Brimeto.Brasatec.Interfaces.StatusLight;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using System.Collections.Generic;
using System.Linq;

namespace AutolockCalibrationBridge
{
   internal class StatusLightDriver : BrasatecStatusLightBase
   {
      /// <summary>
      /// Holds the TotalStationSensor passed to the constructor and is read only for its
      /// ConnectionState.
      /// </summary>
      private readonly ProxySensor sensor;
      private readonly IBrasatecStatusLightProxy statusLightProxy;

      private class StatusLightTypeMap : MappingTable<StatusLightTypeMap, StatusLightType, StatusLightTypeProxy>
      {
      }

      /// <summary>
      /// Seven states, each paired with the proxy state of the same name, used in both directions.
      /// </summary>
      private class StatusLightStateMap : MappingTable<StatusLightStateMap, StatusLightState, StatusLightStateProxy>
      {
         protected override void Fill()
         {
            Add(StatusLightState.Fast, StatusLightStateProxy.Fast);
            Add(StatusLightState.Off, StatusLightStateProxy.Off);
            Add(StatusLightState.On, StatusLightStateProxy.On);
            Add(StatusLightState.Slow, StatusLightStateProxy.Slow);
            Add(StatusLightState.FastIfLocked, StatusLightStateProxy.FastIfLocked);
            Add(StatusLightState.OnIfLocked, StatusLightStateProxy.OnIfLocked);
            Add(StatusLightState.OnIfUnLocked, StatusLightStateProxy.OnIfUnLocked);
         }
      }

      public StatusLightDriver(TotalStationSensor totalStationSensor, IBrasatecInterfaceProxy interfaceProxy)
      {
         sensor = totalStationSensor;
         if (sensor.ConnectionState != ConnectionState.Connected)
            throw new NotConnectedException();

         statusLightProxy = IBrasatecStatusLightProxy.getBrasatecStatusLight(interfaceProxy);
      }

      /// <summary>
      /// Builds the driver-side configuration from a proxy configuration. The supported states are
      /// read by index from 0 up to size() and each is mapped back to a StatusLightState, so an
      /// empty proxy list yields an empty state list.
      /// </summary>
      private IStatusLightConfiguration ToConfiguration(IStatusLightConfigurationProxy configurationProxy)
      {
         var supportedStates = configurationProxy.listSupportedStatusLightStates();
         var states = new List<StatusLightState>();
         for (var index = 0; index < supportedStates.size(); index++)
         {
            states.Add(StatusLightStateMap.Map.MapValueToKey(supportedStates[index]));
         }

         return new StatusLightConfiguration(
                                             StatusLightTypeMap.Map.MapValueToKey(configurationProxy.getLightType()),
                                             configurationProxy.getBrightness(),
                                             StatusLightStateMap.Map.MapValueToKey(configurationProxy.getLightState()),
                                             states);
      }

      /// <summary>
      /// The light type is fixed when the proxy creates the configuration rather than set
      /// afterwards. Only light state and brightness are then copied onto it from the driver
      /// configuration.
      /// </summary>
      private IStatusLightConfigurationProxy ToProxyConfiguration(IStatusLightConfiguration configuration, IBrasatecStatusLightProxy lightProxy)
      {
         var proxyConfiguration = lightProxy.createStatusLightConfiguration(StatusLightTypeMap.Map.MapKeyToValue(configuration.LightType));
         proxyConfiguration.setLightState(StatusLightStateMap.Map.MapKeyToValue(configuration.LightState));
         proxyConfiguration.setBrightness(configuration.Brightness);
         return proxyConfiguration;
      }

      public override IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType type)
      {
         if (sensor.ConnectionState != ConnectionState.Connected)
            throw new NotConnectedException();

         // Creates a fresh configuration on the proxy side for the mapped type and returns it
         // converted, so the caller receives whatever brightness, state and supported states the
         // proxy gives it.
         var proxyConfiguration = statusLightProxy.createStatusLightConfiguration(StatusLightTypeMap.Map.MapKeyToValue(type));
         return ToConfiguration(proxyConfiguration);
      }

      public override IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration()
      {
         // Each proxy configuration is converted by ToConfiguration only as the returned sequence
         // is enumerated.
         return statusLightProxy.getStatusLightConfiguration().Select(ToConfiguration);
      }

      public override IEnumerable<StatusLightType> ListSupportedStatusLightTypes()
      {
         if (sensor.ConnectionState != ConnectionState.Connected)
            throw new NotConnectedException();

         var supportedTypes = statusLightProxy.listSupportedStatusLightTypes();
         return supportedTypes.Select(typeProxy => StatusLightTypeMap.Map.MapValueToKey(typeProxy));
      }

      public override void SetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration)
      {
         if (sensor.ConnectionState != ConnectionState.Connected)
            throw new NotConnectedException();

         // Select is lazy, so the proxy configurations are created one at a time while the foreach
         // below fills the vector.
         var proxyConfigurations = statusLightConfiguration.Select((configuration) => ToProxyConfiguration(configuration, statusLightProxy));

         var vector = new StatusLightConfigurationVector();

         foreach (var proxyConfiguration in proxyConfigurations)
            vector.Add(proxyConfiguration);

         // The whole list goes to the proxy in a single call, so an empty input sends an empty
         // vector.
         statusLightProxy.setStatusLightConfiguration(vector);
      }
   }
}
