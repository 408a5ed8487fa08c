using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.CommunicationQuality;
using Brimeto.Brasatec.Interfaces.Display;
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.StartupConfiguration;
using Brimeto.Brasatec.Interfaces.StatusLight;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace AutolockCalibrationBridge
{
   /// <summary>
   /// Sensor of the total station driver. Besides the common interfaces of <see cref="ProxySensor"/>
   /// it builds the total station adapters; their interface identifiers come from
   /// <see cref="DefaultInterfaceTypeMap"/>.
   /// </summary>
   public class TotalStationSensor : ProxySensor
   {
      private readonly Dictionary<Type, Func<IBrasatecInterfaceProxy, IBrasatecInterface>> adapterFactories;

      public TotalStationSensor(IDriverProxy driverProxy)
         : base(driverProxy, DefaultInterfaceTypeMap.Instance)
      {
         adapterFactories = new Dictionary<Type, Func<IBrasatecInterfaceProxy, IBrasatecInterface>>
         {
            { typeof(IBrasatecTilt), proxy => new TiltSensor(this, proxy) },
            { typeof(IBrasatecTiltCompensator), proxy => new TiltCompensator(this, proxy) },
            { typeof(IBrasatecTargets), proxy => new TotalStationTargets(this, proxy) },
            { typeof(IBrasatecTracking), proxy => new SensorTracking(this, proxy) },
            { typeof(IBrasatecFace), proxy => new FaceController(this, proxy) },
            { typeof(IBrasatecDisplayBeta), proxy => new BrasatecDisplay(this, proxy) },
            { typeof(IBrasatecStatusLight), proxy => new StatusLightDriver(this, proxy) },
            { typeof(IBrasatecStartupConfiguration), proxy => new StartupConfigurationDriver(this, proxy) },
            { typeof(IBrasatecServoFocus), proxy => new ServoFocusAdapter(this, proxy) },
            { typeof(IBrasatecServiceInfo), proxy => new ServiceInfoAdapter(this, proxy) },
            { typeof(IBrasatecCorrectionValues), proxy => new CorrectionValues2(this, proxy) },
            { typeof(IBrasatecCommunicationQualityBeta), proxy => new CommunicationQualityMonitor(this, proxy) },
            { typeof(IBrasatecTargetAimingBeta), proxy => new TargetAiming2(this, proxy) },
         };
      }

      /// <summary>
      /// Builds a total station adapter on first request and caches it like the common ones; every
      /// other interface is left to <see cref="ProxySensor.GetInterface{T}"/>.
      /// </summary>
      public override T GetInterface<T>()
      {
         Func<IBrasatecInterfaceProxy, IBrasatecInterface> factory;
         if (_interfaceDictionary.ContainsKey(typeof(T)) || !adapterFactories.TryGetValue(typeof(T), out factory))
            return base.GetInterface<T>();

         if (this.ConnectionState != ConnectionState.Connected)
            throw new NotConnectedException();

         // The interface object of the supported list names the driver identifier of T.
         InterfaceType interfaceType = ListSupportedInterfaceTypes().OfType<InterfaceType<T>>().FirstOrDefault();
         if (interfaceType == null)
            return default(T);

         IBrasatecInterface adapter = factory(this._sensorProxy.getInterface(DefaultInterfaceTypeMap.Instance.MapKeyToValue(interfaceType)));
         this._interfaceDictionary.Add(typeof(T), adapter);
         return (T)adapter;
      }
   }
}
