using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.Debug;
using Brimeto.Brasatec.Interfaces.Debug;

namespace Adapters
{
  /// <summary>
  ///   Debug procedure that just greets to a specified target
  /// </summary>
  internal class HelloProcedure : DebugProcedure
  {
    #region Attributes

    /// <summary>
    ///   The parameter that is read from the debug tool.
    /// </summary>
    private readonly DebugProcedureParameter<string> _namedParameter = 
      new DebugProcedureParameter<string>("Target", "Specifies the target of the greetings", "World");

    #endregion

    #region Constructor

    /// <summary>
    ///   Constructor of HelloProcedure
    /// </summary>
    public HelloProcedure() 
      : base("Hello", "Says hello to a specified target.")
    {
    }

    #endregion

    #region Overriden Methods
    
    /// <summary>
    ///   Gets a list of all parameters of this procedure
    /// </summary>
    /// <value>
    ///   The Parameters
    /// </value>
    public override IEnumerable<IDebugProcedureParameter> Parameters
    {
      get
      {
        // The same parameter instance is yielded on every enumeration, so a value set by the debug
        // tool is seen by Execute.
        yield return _namedParameter;
      }
    }

    /// <summary>
    ///   Method used for execution of the procedure
    /// </summary>
    /// <param name="outputWriter">Output writer to write to</param>
    public override void Execute(IDebugOutputWriter outputWriter)
    {
      // Uses the parameter's current value, which is the default "World" unless the debug tool
      // changed it.
      outputWriter.WriteLine("Hello {0}", _namedParameter.Value);
    }

    #endregion
  }
}
