/*
 * Sets and reads the horizontal angle offset on the instrument. The write is wrapped in
 * CommandBegin and CommandEnd, with CommandEnd in finally so it runs even when the write throws.
 * The read only checks the connection first.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;

namespace App.Variables
{
  internal class HorizontalAngleOffsetControl : BrasatecHorizontalAngleAdjustmentBase
  {
    private readonly XnpCameraSensor _instrument;

    public HorizontalAngleOffsetControl( XnpCameraSensor instrument )
    {
      this._instrument = instrument;
    }

    public override void SetHorizontalAngleOffset( double horizontalAngleOffset )
    {
      this._instrument.CommandBegin( "SetHorizontalAngle" );
      try
      {
        this._instrument.Instrument.SetHorizontalAngleOffset( horizontalAngleOffset );
      }
      finally
      {
        this._instrument.CommandEnd();
      }
    }

    public override double GetHorizontalAngleOffset()
    {
      this._instrument.CheckConnected();
      return this._instrument.Instrument.GetHorizontalAngleOffset();
    }
  }
}
