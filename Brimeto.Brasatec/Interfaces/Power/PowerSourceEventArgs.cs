using System;

namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// Event data of a change of the current power source.
    /// </summary>
    public class PowerSourceEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PowerSourceEventArgs"/> class.
        /// </summary>
        /// <param name="powerSource">The power source that now powers the sensor.</param>
        public PowerSourceEventArgs(IPowerSource powerSource)
        {
            PowerSource = powerSource;
        }

        /// <summary>
        /// Gets the power source that now powers the sensor.
        /// </summary>
        public IPowerSource PowerSource { get; private set; }
    }
}
