using System;

namespace Brimeto.Brasatec.Interfaces.Debug
{
    /// <summary>
    /// A parameter of a debug procedure.
    /// </summary>
    public interface IDebugProcedureParameter
    {
        /// <summary>
        /// Gets the name of the parameter.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the description of the parameter.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the type of the value.
        /// </summary>
        Type Type { get; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        object Value { get; set; }
    }
}
