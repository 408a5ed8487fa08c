using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Debug
{
    /// <summary>
    /// The BRASATEC interface that runs the debug procedures of a driver.
    /// </summary>
    public interface IBrasatecDebugProcedures : IBrasatecInterface
    {
        /// <summary>
        /// Lists the debug procedures the driver supports.
        /// </summary>
        /// <returns>The supported procedures.</returns>
        IEnumerable<IDebugProcedure> ListSupportedProcedures();

        /// <summary>
        /// Gets a well known debug procedure.
        /// </summary>
        /// <param name="wellKnownDebugProcedure">The well known procedure.</param>
        /// <returns>The procedure, or null if the driver has none.</returns>
        IDebugProcedure GetWellKnownProcedure(WellKnownDebugProcedure wellKnownDebugProcedure);

        /// <summary>
        /// Determines whether the procedure is supported.
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(IDebugProcedure procedure);

        /// <summary>
        /// Sets the writer the procedures write their output to.
        /// </summary>
        /// <param name="outputWriter">The output writer.</param>
        void SetOutputWriter(IDebugOutputWriter outputWriter);

        /// <summary>
        /// Executes the procedure.
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        void ExecuteProcedure(IDebugProcedure procedure);

        /// <summary>
        /// Starts asynchronously the ExecuteProcedure operation.
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="callback">The callback function.</param>
        /// <param name="state">The state.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginExecuteProcedure(IDebugProcedure procedure, AsyncCallback callback, object state);

        /// <summary>
        /// Starts asynchronously the ExecuteProcedure operation.
        /// </summary>
        /// <param name="procedure">The procedure.</param>
        /// <param name="callback">The callback function.</param>
        /// <returns>An <see cref="IAsyncResult"/> that represents the asynchronous call.</returns>
        IAsyncResult BeginExecuteProcedure(IDebugProcedure procedure, AsyncCallback callback);

        /// <summary>
        /// Ends asynchronously the ExecuteProcedure operation.
        /// </summary>
        /// <param name="asyncResult">The <see cref="IAsyncResult"/> returned by BeginExecuteProcedure.</param>
        void EndExecuteProcedure(IAsyncResult asyncResult);
    }
}
