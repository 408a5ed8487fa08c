using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Thrown when target id check failes.
    /// </summary>
    public class WrongTargetIdException: BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WrongTargetIdException"/> class.
        /// </summary>
        /// <param name="message">
        /// The error message that explains the reason for the exception.
        /// </param>
        public WrongTargetIdException(string message) : base(message, 0) { }
    }
}
