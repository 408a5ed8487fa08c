using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Identity of a driver, readable without creating the driver: the type named by
    /// <see cref="SensorDriverAttribute"/> implements it with a public parameterless constructor.
    /// </summary>
    public interface IDriverInformation
    {
        /// <summary>
        /// Gets the fixed identifier of the driver.
        /// </summary>
        Guid UniqueId { get; }

        /// <summary>
        /// Gets the name shown to the user.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Gets the driver version.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Gets the copyright notice.
        /// </summary>
        string Copyright { get; }

        /// <summary>
        /// Gets the name the licence allows the driver by.
        /// </summary>
        string LicenseName { get; }
    }
}
