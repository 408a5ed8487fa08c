using System;

namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// The date the firmware warranty ends.
    /// </summary>
    public interface ISensorFirmwareWarrantyDateProperty : ISensorProperty
    {
        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        DateTime Value { get; }
    }
}
