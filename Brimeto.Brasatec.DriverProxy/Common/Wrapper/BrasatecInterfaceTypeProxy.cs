namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Interface identifiers of the driver library. The total station map
    /// (AutolockCalibrationBridge.DefaultInterfaceTypeMap) names its interfaces by number
    /// (4, 6, 8, 9, 17, 22 to 27, 29, 30, 32 to 37, 45, 46), so the named members below keep clear
    /// of those numbers.
    /// </summary>
    public enum BrasatecInterfaceTypeProxy
    {
        IT_BrasatecCalibration = 0,
        IT_BrasatecTemperature = 1,
        IT_BrasatecPower = 2,
        IT_BrasatecSensorProperties = 3,
        IT_BrasatecPressure = 5,
        IT_BrasatecSubscriptions = 7,
        IT_BrasatecFirmwareUpdate = 10,
        IT_BrasatecTiltCompensator = 11,
        IT_BrasatecDiagnostics = 12,
        IT_BrasatecAuthentication = 13,
        IT_BrasatecPpmCorrectionParameter = 14,
        IT_BrasatecServiceInfo = 15,
        IT_BrasatecJoystick = 16,
        IT_BrasatecServo = 18,
        IT_BrasatecTilt = 19,
        DPI_OptionCode = 20,
        DPI_GNSS_ReceiverFiles = 21,
        DPI_Satellites = 28,
        DPI_Antenna = 31,
        DPI_Rtk_Initialization = 38,
        DPI_Rtk_Survey = 39,
        DPI_DataLog_Survey = 40,
        DPI_ECHOInterface = 41,
        DPI_RTX_Quickstart_Beta = 42,
        DPI_GNSS_Positioning = 43,
        DPI_GNSS_SessionInfo = 44,
        DPI_GNSS_TiltedMeasurement = 47,
        DPI_ReceiverCorrectionGnss = 48,
        DPI_NmeaOutputBeta = 49,
        DPI_ElectronicBubbleBeta = 50,
    }
}
