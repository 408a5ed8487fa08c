using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// <see cref="Exception"/> to inform users that target does not supports desired action.
    /// </summary>
    public class TargetNotSupportedException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetNotSupportedException"/> class. 
        /// </summary>
        public TargetNotSupportedException() : this("Target does not support the desired action.") { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetNotSupportedException"/> class.
        /// </summary>
        /// <param name="message">
        /// The error message that explains the reason for the exception.
        /// </param>
        public TargetNotSupportedException(string message) : base(message, 0) { }
    }
}
