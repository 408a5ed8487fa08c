namespace Brimeto.Core.InstrumentConnect
{
    internal enum PrepareStatus : byte
    {
        None = 0,
        Ok = 1,
        AnotherSessionInUse = 2,    // This error is returned if another application is running on the device and has opened a session with the device.
        InProgress = 3,
        MissingDevice = 4,          // This error is returned if a device is required to perform the function call and this device is not currently available.
        /// <summary>
        /// Value 8 follows 4 directly; 5 to 7 are not defined.
        /// </summary>
        DeviceRegistrationFailed = 8,  // This error is returned if a required device has refused to register.
        Unknown = 255
    }
}
