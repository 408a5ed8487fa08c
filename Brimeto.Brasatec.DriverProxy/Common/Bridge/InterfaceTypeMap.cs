using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
  /// <summary>This class is a map from BRASATEC interface types as they are known by the driver proxy library
  ///          to the related implementations which are part of the wrapper code which interfaces with the
  ///          driver library itself. Don't try to use this class unless you are an expert working with
  ///          the source code of the driver proxy library.
  /// </summary>
  /// <seealso cref="MappingTable{T, T1, T2}"/>
  public class InterfaceTypeMap : MappingTable<InterfaceTypeMap, InterfaceType, BrasatecInterfaceTypeProxy>
  {
    /// <summary>Fills the map</summary>
    protected override void Fill()
    {
      // Each managed interface type maps to exactly one wrapper proxy type; a kind left out here
      // has no wrapper counterpart, so it can't be translated for the driver library.
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.Calibration, BrasatecInterfaceTypeProxy.IT_BrasatecCalibration);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.Temperature, BrasatecInterfaceTypeProxy.IT_BrasatecTemperature);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.Power, BrasatecInterfaceTypeProxy.IT_BrasatecPower);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.SensorProperties, BrasatecInterfaceTypeProxy.IT_BrasatecSensorProperties);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.Pressure, BrasatecInterfaceTypeProxy.IT_BrasatecPressure);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.Subscriptions, BrasatecInterfaceTypeProxy.IT_BrasatecSubscriptions);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.FirmwareUpdate, BrasatecInterfaceTypeProxy.IT_BrasatecFirmwareUpdate);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.TiltCompensator, BrasatecInterfaceTypeProxy.IT_BrasatecTiltCompensator);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.Diagnostics, BrasatecInterfaceTypeProxy.IT_BrasatecDiagnostics);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.Authentication, BrasatecInterfaceTypeProxy.IT_BrasatecAuthentication);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.PpmCorrectionParameter, BrasatecInterfaceTypeProxy.IT_BrasatecPpmCorrectionParameter);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.ServiceInfo, BrasatecInterfaceTypeProxy.IT_BrasatecServiceInfo);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.Joystick, BrasatecInterfaceTypeProxy.IT_BrasatecJoystick);
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.Servo, BrasatecInterfaceTypeProxy.IT_BrasatecServo);
      // A new kind added to InterfaceType needs a matching line here, or lookups for it fail.
      Add(Brimeto.Brasatec.Interfaces.InterfaceType.Tilt, BrasatecInterfaceTypeProxy.IT_BrasatecTilt);
    }
  }
}
