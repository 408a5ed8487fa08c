namespace Brimeto.Brasatec.DriverCommon.Interfaces.Debug {
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Brasatec.Interfaces;
    using Brimeto.Brasatec.Interfaces.Debug;

    /// <summary>
    /// Base class for the <code>IBrasatecDebugProcedures</code> interface.
    /// </summary>
    public abstract class BrasatecDebugProceduresBase : IBrasatecDebugProcedures
    {
        /// <summary>
        /// Gets the interface type
        /// </summary>
        public Brasatec.InterfaceType InterfaceType
        {
            get { return Brasatec.Interfaces.InterfaceType.DebugProcedure; }
        }

        /// <summary>
        /// <para>List the supported DebugProcedures by the connected driver.</para>
        /// </summary>
        /// <returns> <para>An instance of <see cref="IDebugProcedure"/> objects.</para></returns>
        public abstract IEnumerable<IDebugProcedure> ListSupportedProcedures();

        /// <summary>
        /// <para>Gets a well known DebugProcedures.</para>
        /// </summary>
        /// <param name="wellKnownDebugProcedure"><para>The well known DebugProcedure.</para></param>
        /// <returns>
        /// <para>
        /// An <see cref="IDebugProcedure"/> object.
        /// </para></returns>
        public abstract IDebugProcedure GetWellKnownProcedure(WellKnownDebugProcedure wellKnownDebugProcedure);
        
        /// <summary>
        /// <para>
        /// Determines whether the specified procedure is supported.
        /// </para>
        /// </summary>
        /// <param name="procedure">The procedure.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified procedure is supported; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsSupported(IDebugProcedure procedure)
        {
            // Contains uses the default equality of the procedures, which is reference equality
            // unless an implementation overrides Equals, so a separately built instance with the
            // same name is not found.
            return this.ListSupportedProcedures().Contains(procedure);
        }

        /// <summary>
        /// <para>
        /// Sets the output writer.
        /// </para>
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        public abstract void SetOutputWriter(IDebugOutputWriter outputWriter);

        /// <summary>
        /// <para>
        /// Executes the DebugProcedure.
        /// </para>
        /// </summary>
        /// <param name="procedure">DebugProcedure to execute.</param>
        public abstract void ExecuteProcedure(IDebugProcedure procedure);

        /// <summary>
        /// <para>
        /// Begins the execute async.
        /// </para>
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>
        /// <para>
        /// Async result.
        /// </para>
        /// </returns>
        public virtual System.IAsyncResult BeginExecuteProcedure(IDebugProcedure procedure, System.AsyncCallback callback, object state)
        {
            // ExecuteProcedure runs through AsyncHelper, and its exceptions are rethrown by
            // EndExecuteProcedure.
            return AsyncHelper.BeginMethod<IDebugProcedure>(this.ExecuteProcedure, procedure, callback, state);
        }

        /// <summary>
        /// <para>
        /// Begins the execute procedure.
        /// </para>
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="callback">The callback.</param>
        /// <returns>
        /// <para>
        /// Async result.
        /// </para>
        /// </returns>
        public virtual System.IAsyncResult BeginExecuteProcedure(IDebugProcedure procedure, System.AsyncCallback callback)
        {
            return this.BeginExecuteProcedure(procedure, callback, null);
        }

        /// <summary>
        /// <para>
        /// Ends the execute async.
        /// </para>
        /// </summary>
        /// <param name="asyncResult">The async result to use.</param>
        public virtual void EndExecuteProcedure(System.IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }

}
