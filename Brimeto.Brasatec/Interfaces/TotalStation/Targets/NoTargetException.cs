using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Exception occurs when no target found.
    /// </summary>
    public class NoTargetException : BrasatecException
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NoTargetException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public NoTargetException(string message) : base(message, 0) { }
        #endregion
    }
}
