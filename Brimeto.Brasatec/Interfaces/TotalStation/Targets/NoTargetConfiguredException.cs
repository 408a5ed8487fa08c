using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Thrown when an operation requires a configured target, but none was found.
    /// </summary>
    public class NoTargetConfiguredException : BrasatecException
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NoTargetConfiguredException"/> class.
        /// </summary>
        public NoTargetConfiguredException() : this("No target configured") { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NoTargetConfiguredException"/> class.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public NoTargetConfiguredException(string message) : base(message, 0) { }
        /// <summary>
        /// Initializes a new instance of the <see cref="NoTargetConfiguredException"/> class.
        /// </summary>
        /// <param name="message">
        /// The error message that explains the reason for the exception.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.
        /// </param>
        public NoTargetConfiguredException(string message, System.Exception inner) : base(message, 0, inner) { }

        #endregion
    }
}
