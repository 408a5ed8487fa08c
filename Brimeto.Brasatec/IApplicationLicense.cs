namespace Brimeto.Brasatec
{
    /// <summary>
    /// The licence of the application that uses the drivers.
    /// </summary>
    public interface IApplicationLicense
    {
        /// <summary>
        /// Gets the identifier of the licensed application.
        /// </summary>
        string ApplicationId { get; }

        /// <summary>
        /// Gets the serial number of the host the licence is bound to.
        /// </summary>
        string HostSerialNumber { get; }

        /// <summary>
        /// Checks whether the licence allows the driver of the given licence name.
        /// </summary>
        bool IsSensorDriverAllowed(string sensorModel);

        /// <summary>
        /// Checks whether the licence allows the sensor type (such as GNSS rovers or total stations).
        /// </summary>
        bool IsSensorTypeAllowed(string sensorType);

        /// <summary>
        /// Checks whether the advanced GNSS features are allowed.
        /// </summary>
        bool IsGNSSAdvancedAllowed();

        /// <summary>
        /// Checks whether the advanced total station features are allowed.
        /// </summary>
        bool IsTotalStationAdvancedAllowed();
    }
}
