using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.DriverCommon.Interfaces.Debug;
using Brimeto.Brasatec.Interfaces.Debug;

namespace Adapters
{
  /// <summary>
  ///   Debug Procedure that sets the associated MockSensorBase instance to a "non-busy" state.
  /// </summary>
  internal class ReleaseProcedure : DebugProcedure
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
    public ReleaseProcedure(MockSensorBase associatedMockSensorBase) 
      : base(WellKnownDebugProcedure.Release.ToString(), string.Format("Sets the sensor in a \'non-busy\' state. This should only be used in combination with the \'{0}\' procedure.", WellKnownDebugProcedure.Busy))
    {
      // Needs the same instance passed to BusyProcedure so both act on one simulator flag.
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
      // Mirror of BusyProcedure: releasing a sensor that is not busy only reports, leaving the
      // flag untouched.
      if (!_associatedMockSensorBase.Simulator.IsBusy)
      {
        outputWriter.WriteLine("Sensor is not busy. This procedure has no effect.");
        return;
      }
      // Clears the flag set by BusyProcedure on the shared simulator.
      _associatedMockSensorBase.Simulator.IsBusy = false;
      outputWriter.WriteLine("Sensor is no longer busy now.");
    }
    #endregion
  }
}
