using System;
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.CommunicationQuality;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Display;
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.StartupConfiguration;
using Brimeto.Brasatec.Interfaces.StatusLight;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.Vision;

namespace AutolockCalibrationBridge
{
   /// <summary>
   /// Sensor of the total station driver. Besides the common interfaces of <see cref="ProxySensor"/>
   /// it builds the total station, vision and scanner adapters; their interface identifiers come from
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
            { typeof(IBrasatecCalibration), proxy => new TotalStationCalibration(this, proxy) },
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
            { typeof(IBrasatecVision), proxy => new BrasatecVision(this, proxy) },
            { typeof(IBrasatecScanner), proxy => new BrasatecScanner(this, proxy) },
            { typeof(IBrasatecSearch), proxy => new SearchAdapter(this, proxy) },
            { typeof(IBrasatecMultiTargetSearch), proxy => new MultiTargetSearchAdapter(this, proxy) },
            { typeof(IBrasatecReticle), proxy => new ReticleAdapter(this, proxy) },
            { typeof(IBrasatecTemperature), proxy => new TemperatureAdapter(this, proxy) },
            { typeof(IBrasatecPressure), proxy => new PressureAdapter(this, proxy) },
            { typeof(IBrasatecIdleAngles), proxy => new IdleAnglesAdapter(this, proxy) },
            { typeof(IBrasatecHorizontalAngleAdjustment), proxy => new HorizontalAngleAdjustmentAdapter(this, proxy) },
            { typeof(IBrasatecPpmCorrectionParameter), proxy => new PpmCorrectionParameterAdapter(this, proxy) },
         };
      }

      public override T GetInterface<T>()
      {
         T adapter;
         return TryGetAdapter(adapterFactories, out adapter) ? adapter : base.GetInterface<T>();
      }
   }
}
