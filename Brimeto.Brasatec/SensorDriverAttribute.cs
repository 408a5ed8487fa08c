using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Marks a class as a sensor driver, and names the <see cref="IDriverInformation"/> type that
    /// describes it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class SensorDriverAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SensorDriverAttribute"/> class.
        /// </summary>
        /// <param name="driverInformation">The type implementing <see cref="IDriverInformation"/>.</param>
        public SensorDriverAttribute(Type driverInformation)
        {
            this.DriverInformation = driverInformation;
        }

        /// <summary>
        /// Gets the type implementing <see cref="IDriverInformation"/> for the driver.
        /// </summary>
        public Type DriverInformation { get; private set; }
    }
}
