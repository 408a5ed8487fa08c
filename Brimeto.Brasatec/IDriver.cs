using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// A sensor driver, created by the driver manager from a type marked with
    /// <see cref="SensorDriverAttribute"/>.
    /// </summary>
    public interface IDriver : IDisposable
    {
        /// <summary>
        /// Creates a sensor of this driver. The driver disposes it when it is disposed.
        /// </summary>
        ISensor CreateSensor();
    }
}
