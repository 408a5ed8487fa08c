/*
 * Reads instrument error terms on demand, choosing what to read by the requested interface type.
 * Every call first checks the connection.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Corrections;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace App.Variables
{
  internal class CorrectionValues : BrasatecCorrectionValuesBase
  {
    private readonly XnpCameraSensor _driverBase;

    public CorrectionValues( XnpCameraSensor driverBase )
    {
      this._driverBase = driverBase;
    }

    public override TInstrumentError GetError< TInstrumentError >()
    {
      this._driverBase.CheckConnected();
      if ( typeof ( TInstrumentError ) == typeof ( ITiltOffset ) )
      {
        double horizontalOffset;
        double verticalOffset;
        // ReadPosition fills the vertical value first, while TiltOffset takes the horizontal value
        // first, so the two values are passed in reversed order relative to the read.
        this._driverBase.Instrument.ReadPosition( out verticalOffset, out horizontalOffset );
        // The cast goes through object because C# does not convert a concrete class straight to an
        // unconstrained type parameter.
        return ( TInstrumentError ) ( object ) new TiltOffset( horizontalOffset, verticalOffset );
      }
      if ( typeof ( TInstrumentError ) == typeof ( ITrackerCollimationError ) )
      {
        double primaryOffset;
        double secondaryOffset;
        // The raw angles become the collimation error components in the same order they are read.
        this._driverBase.Instrument.ReadRawAngles( out primaryOffset, out secondaryOffset );
        return ( TInstrumentError ) ( object ) new TrackerCollimationError( primaryOffset, secondaryOffset );
      }
      // Any other requested type yields default, which is null when TInstrumentError is a
      // reference type such as an interface.
      return default ( TInstrumentError );
    }
  }
}
