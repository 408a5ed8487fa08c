using Brimeto.Brasatec.Interfaces.Authentication;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.CommunicationQuality;
using Brimeto.Brasatec.Interfaces.Debug;
using Brimeto.Brasatec.Interfaces.Diagnostics;
using Brimeto.Brasatec.Interfaces.Display;
using Brimeto.Brasatec.Interfaces.Joystick;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.SensorProperties;
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.Servo;
using Brimeto.Brasatec.Interfaces.StartupConfiguration;
using Brimeto.Brasatec.Interfaces.StatusLight;
using Brimeto.Brasatec.Interfaces.Subscriptions;
using Brimeto.Brasatec.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// Keys of the interfaces common to all sensor kinds. Sensor-specific keys are the static
    /// fields of the derived classes (for example InterfaceTypeTotalStation).
    /// </summary>
    public class InterfaceType : Brasatec.InterfaceType
    {
        /// <summary>
        /// Instance of <see cref="IBrasatecAuthentication"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecAuthentication> Authentication = new InterfaceType<IBrasatecAuthentication>("Authentication");

        /// <summary>
        /// Instance of <see cref="IBrasatecCalibration"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecCalibration> Calibration = new InterfaceType<IBrasatecCalibration>("Calibration");

        /// <summary>
        /// Instance of <see cref="IBrasatecCommunicationQualityBeta"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecCommunicationQualityBeta> CommunicationQuality = new InterfaceType<IBrasatecCommunicationQualityBeta>("CommunicationQuality");

        /// <summary>
        /// Instance of <see cref="IBrasatecDebugProcedures"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecDebugProcedures> DebugProcedure = new InterfaceType<IBrasatecDebugProcedures>("DebugProcedure");

        /// <summary>
        /// Instance of <see cref="IBrasatecDiagnostics"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecDiagnostics> Diagnostics = new InterfaceType<IBrasatecDiagnostics>("Diagnostics");

        /// <summary>
        /// Instance of <see cref="IBrasatecDisplayBeta"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecDisplayBeta> Display = new InterfaceType<IBrasatecDisplayBeta>("Display");

        /// <summary>
        /// Instance of <see cref="IBrasatecFirmwareUpdateBeta"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecFirmwareUpdateBeta> FirmwareUpdate = new InterfaceType<IBrasatecFirmwareUpdateBeta>("FirmwareUpdate");

        /// <summary>
        /// Instance of <see cref="IBrasatecJoystick"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecJoystick> Joystick = new InterfaceType<IBrasatecJoystick>("Joystick");

        /// <summary>
        /// Instance of <see cref="IBrasatecPower"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecPower> Power = new InterfaceType<IBrasatecPower>("Power");

        /// <summary>
        /// Instance of <see cref="IBrasatecPpmCorrectionParameter"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecPpmCorrectionParameter> PpmCorrectionParameter = new InterfaceType<IBrasatecPpmCorrectionParameter>("PpmCorrectionParameter");

        /// <summary>
        /// Instance of <see cref="IBrasatecPressure"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecPressure> Pressure = new InterfaceType<IBrasatecPressure>("Pressure");

        /// <summary>
        /// Instance of <see cref="IBrasatecSensorProperties"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecSensorProperties> SensorProperties = new InterfaceType<IBrasatecSensorProperties>("SensorProperties");

        /// <summary>
        /// Instance of <see cref="IBrasatecServiceInfo"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecServiceInfo> ServiceInfo = new InterfaceType<IBrasatecServiceInfo>("ServiceInfo");

        /// <summary>
        /// Instance of <see cref="IBrasatecServo"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecServo> Servo = new InterfaceType<IBrasatecServo>("Servo");

        /// <summary>
        /// Instance of <see cref="IBrasatecStartupConfiguration"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecStartupConfiguration> StartupConfiguration = new InterfaceType<IBrasatecStartupConfiguration>("StartupConfiguration");

        /// <summary>
        /// Instance of <see cref="IBrasatecStatusLight"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecStatusLight> StatusLight = new InterfaceType<IBrasatecStatusLight>("StatusLight");

        /// <summary>
        /// Instance of <see cref="IBrasatecSubscriptions"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecSubscriptions> Subscriptions = new InterfaceType<IBrasatecSubscriptions>("Subscriptions");

        /// <summary>
        /// Instance of <see cref="IBrasatecTemperature"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecTemperature> Temperature = new InterfaceType<IBrasatecTemperature>("Temperature");

        /// <summary>
        /// Instance of <see cref="IBrasatecTilt"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecTilt> Tilt = new InterfaceType<IBrasatecTilt>("Tilt");

        /// <summary>
        /// Instance of <see cref="IBrasatecTiltCompensator"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecTiltCompensator> TiltCompensator = new InterfaceType<IBrasatecTiltCompensator>("TiltCompensator");

        /// <summary>
        /// Instance of <see cref="IBrasatecWifiConfiguration"/> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecWifiConfiguration> WifiConfiguration = new InterfaceType<IBrasatecWifiConfiguration>("WifiConfiguration");

        /// <param name="name">
        /// The name
        /// </param>
        protected InterfaceType(string name)
            : base(name)
        {
        }
    }
}
