using System;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// Names the main driver class of a driver assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public class DriverMainclassAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DriverMainclassAttribute"/> class.
        /// </summary>
        /// <param name="driverType">The main driver class.</param>
        public DriverMainclassAttribute(Type driverType)
        {
            this.DriverType = driverType;
        }

        /// <summary>
        /// Gets the main driver class.
        /// </summary>
        public Type DriverType { get; private set; }
    }
}
