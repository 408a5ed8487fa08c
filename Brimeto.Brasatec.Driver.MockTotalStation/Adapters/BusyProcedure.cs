using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.DriverCommon.Interfaces.Debug;
using Brimeto.Brasatec.Interfaces.Debug;

namespace Adapters
{
  /// <summary>
  ///   Debug Procedure that sets the associated MockSensorBase instance to a "busy" state.
  /// </summary>
  internal class BusyProcedure : DebugProcedure
  {
    #region Attribute

    /// <summary>
    ///   The associated MockSensorBase instance.
    /// </summary>
    private readonly MockSensorBase _associatedMockSensorBase;
    #endregion

    #region Constructor

    /// <summary>
    ///   Constructor.
    /// </summary>
    /// <param name="associatedMockSensorBase">The associated MockSensorBase instance.</param>
    public BusyProcedure(MockSensorBase associatedMockSensorBase) 
      : base(WellKnownDebugProcedure.Busy.ToString(), string.Format("Sets the sensor in a \'busy\' state until released using the \'{0}\' procedure.", WellKnownDebugProcedure.Release))
    {
      // Must be the same sensor instance given to ReleaseProcedure, or the busy flag set here is
      // never cleared.
      _associatedMockSensorBase = associatedMockSensorBase;
    }
    #endregion

    #region Overridden Methods

    /// <summary>
    ///   Method used for execution of the procedure
    /// </summary>
    /// <param name="outputWriter">Output writer to write to</param>
    public override void Execute(IDebugOutputWriter outputWriter)
    {
      // Setting busy again would change nothing; the early return reports that to the debug tool
      // instead.
      if (_associatedMockSensorBase.Simulator.IsBusy)
      {
        outputWriter.WriteLine("Sensor already busy. This procedure has no effect.");
        return;
      }
      // Stays busy until ReleaseProcedure clears the flag on the same simulator.
      _associatedMockSensorBase.Simulator.IsBusy = true;
      outputWriter.WriteLine("Sensor is busy now.");
    }
    #endregion
  }
}
