using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Thrown when target is lost. 
    /// </summary>
    public class TargetLostException : BrasatecException
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetLostException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public TargetLostException(string message) : base(message, 0) { }
        #endregion
    }
}
