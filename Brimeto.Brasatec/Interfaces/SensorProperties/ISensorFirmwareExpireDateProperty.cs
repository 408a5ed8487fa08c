using System;

namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// The date the firmware expires.
    /// </summary>
    public interface ISensorFirmwareExpireDateProperty : ISensorProperty
    {
        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        DateTime Value { get; }
    }
}
