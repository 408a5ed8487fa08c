namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Kinds of sensor properties known to the driver library.
    /// </summary>
    public enum SensorPropertyTypeProxy
    {
        SensorPropertyType_NumberOfChannels,
        SensorPropertyType_ReceiverID,
        SPT_Firmware,
        SPT_FirmwareWarrantyDate,
        SPT_InstalledMemory,
        SPT_Model,
        SPT_Name,
        SPT_SerialNumber,
    }
}
