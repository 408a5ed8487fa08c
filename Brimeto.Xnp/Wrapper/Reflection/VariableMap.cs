using System.Collections.Generic;
using System.Linq;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper.Reflection
{
    /// <summary>
    /// Dictionary of 16 bit id -> variable type pairs
    /// </summary>
    internal class VariableMap : Dictionary<ushort, VariableType>
    {
        /// <summary>
        /// Default ctor
        /// </summary>
        public VariableMap()
        {
        }

        /// <summary>
        /// ctor that takes elements from another variable map
        /// </summary>
        /// <param name="variableMap"></param>
        public VariableMap(VariableMap variableMap) : this()
        {
            // Copies the pairs into a new dictionary; the VariableType values are shared with the
            // source map, not cloned.
            foreach (var entry in variableMap)
            {
                // Add cannot hit a duplicate here because the source is itself a dictionary with
                // unique keys.
                Add(entry.Key, entry.Value);
            }
        }
    }
}
