#region

using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Debug;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Debug {
    /// <summary>
    /// <para>
    /// This class can be used by drivers that utilize a DebugProcedure.
    /// Each driver creates a sub class of this class an overrides the
    /// Execute() method and optionally the Parameters property.
    /// </para>
    /// </summary>
    public abstract class DebugProcedure : IDebugProcedure {

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="DebugProcedure" /> class.</para>
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        protected DebugProcedure(string name, string description) {
            // Name and description are stored as given, with no null or empty check.
            Name = name;
            Description = description;
        }
        private string _name;
        private string _description;

        /// <summary>
        /// Gets the name of the procedure.
        /// </summary>
        public string Name
        {
            get { return _name; }
            private set { _name = value; }
        }

        /// <summary>
        /// Gets the description of the procedure.
        /// </summary>
        public string Description
        {
            get { return _description; }
            private set { _description = value; }
        }

        /// <summary>
        /// <para>
        /// Gets the parameters required to execute the procedure.
        /// </para>
        /// <para>The default implementation returns an empty enumerable</para>
        /// </summary>
        public virtual IEnumerable<IDebugProcedureParameter> Parameters
        {
            get {
                // Subclasses that need input override this property; by default a procedure takes
                // no parameters.
                return Enumerable.Empty<IDebugProcedureParameter>();
            }
        }

        /// <summary>
        /// <para>
        /// Executes the procedure. The output of the procedure is placed into the
        /// outputWriter. If an error occurs during the execution of the procedure it is
        /// the responsibility of the individual driver to write any error messages to
        /// outputWriter. There should be no need to throw back exceptions at this level,
        /// except for certain conditions like NotSupported.
        /// </para>
        /// </summary>
        /// <param name="outputWriter">The output writer of the procedure.</param>
        public abstract void Execute(IDebugOutputWriter outputWriter);
    }
}
