using System;

namespace Brimeto.Brasatec.Interfaces.Debug
{
    /// <summary>
    /// Thrown when a debug procedure fails.
    /// </summary>
    public class DebugProcedureException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DebugProcedureException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The exception that made the procedure fail.</param>
        public DebugProcedureException(string message, Exception inner)
            : base(message, 0, inner)
        {
        }
    }
}
