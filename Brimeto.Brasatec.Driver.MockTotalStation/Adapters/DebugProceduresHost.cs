/*
 * Serves debug procedures for a mock sensor. The constructor registers four procedures, and
 * listing returns them. A well-known lookup matches a procedure by the text of the enum value.
 * ExecuteProcedure runs a procedure with the output writer that was last set and wraps any
 * failure. Call SetOutputWriter before ExecuteProcedure, or the procedure receives a null writer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Debug;
using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.Interfaces.Debug;

namespace Adapters
{
    /// <summary>Mock interfaces for Debug features</summary>
    internal class DebugProceduresHost : BrasatecDebugProceduresBase
    {
        private readonly MockSensorBase _sensor;
        private readonly IList<IDebugProcedure> _supportedProcedures = new List<IDebugProcedure>();
        private IDebugOutputWriter _debugOutput;

        public DebugProceduresHost(MockSensorBase sensor)
        {
            _sensor = sensor;
            _supportedProcedures.Add(new HelloProcedure());
            _supportedProcedures.Add(new ParameterlessProcedure());
            _supportedProcedures.Add(new BusyProcedure(_sensor));
            _supportedProcedures.Add(new ReleaseProcedure(_sensor));
        }

        public override IEnumerable<IDebugProcedure> ListSupportedProcedures()
        {
            return _supportedProcedures;
        }

        public override IDebugProcedure GetWellKnownProcedure(WellKnownDebugProcedure wellKnownDebugProcedure)
        {
            // Returns null when no registered name equals the enum value's text, and throws
            // InvalidOperationException if more than one procedure has that name.
            return _supportedProcedures.SingleOrDefault(q => q.Name == wellKnownDebugProcedure.ToString());
        }

        public override void SetOutputWriter(IDebugOutputWriter outputWriter)
        {
            _debugOutput = outputWriter;
        }

        public override void ExecuteProcedure(IDebugProcedure procedure)
        {
            if (procedure == null)
            {
                throw new ArgumentNullException("Procedure");
            }

            // Only procedures deriving from DebugProcedure expose Execute, so any other
            // IDebugProcedure implementation is rejected with ArgumentException.
            var procedureBase = procedure as DebugProcedure;
            if (procedureBase == null)
            {
                throw new ArgumentException();
            }

            try
            {
                procedureBase.Execute(_debugOutput);
            }
            catch (Exception e)
            {
                // The caught exception is kept as InnerException, so callers get one exception
                // type that carries the procedure name.
                throw new DebugProcedureException(string.Format("An exception occurred while executing procedure '{0}'", procedure.Name), e);
            }
        }
    }
}
