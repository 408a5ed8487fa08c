using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Debug
{
    /// <summary>
    /// A debug procedure of a driver.
    /// </summary>
    public interface IDebugProcedure
    {
        /// <summary>
        /// Gets the name of the procedure.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the description of the procedure.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the parameters the procedure takes.
        /// </summary>
        IEnumerable<IDebugProcedureParameter> Parameters { get; }
    }
}
