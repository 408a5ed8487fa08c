using Brimeto.Brasatec.DriverCommon.Interfaces.Debug;
using Brimeto.Brasatec.Interfaces.Debug;

namespace Adapters
{
  /// <summary>
  ///   Debug procedure that has no parameters
  /// </summary>
  internal class ParameterlessProcedure : DebugProcedure
  {
    #region Constructor

    /// <summary>
    ///   Constructor of ParameterlessProcedure
    /// </summary>
    public ParameterlessProcedure() 
      : base("Parameterless", "This procedure has no parameters")
    {
    }

    #endregion

    #region Overriden Methods

    /// <summary>
    ///   Method used for execution of the procedure
    /// </summary>
    /// <param name="outputWriter">Output writer to write to</param>
    public override void Execute(IDebugOutputWriter outputWriter)
    {
      // Having no Parameters override, this procedure exercises the base class default parameter
      // list.
      outputWriter.WriteLine("There is no parameter (as expected).");
    }

    #endregion
  }
}
