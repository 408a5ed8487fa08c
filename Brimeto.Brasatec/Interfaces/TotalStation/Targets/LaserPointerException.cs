using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// <see cref="Exception"/> to inform user that laser pointer has to be disabled to perform current action.
    /// </summary>
    public class LaserPointerException : TargetNotSupportedException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LaserPointerException"/> class. 
        /// </summary>
        public LaserPointerException() : base("Laser pointer has to be disabled.")
        {
        }
    }
}
