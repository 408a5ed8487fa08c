using System;
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace App.Variables
{
  internal class FaceControl : BrasatecFaceBase
  {
    private readonly XnpCameraSensor _instrument;

    public FaceControl( XnpCameraSensor instrument )
    {
      this._instrument = instrument;
    }

    /// <summary>
    /// Reports Face1 when the instrument is on axis and Face2 otherwise; read failures are wrapped
    /// in SensorException.
    /// </summary>
    public override InstrumentFace GetFace()
    {
      _instrument.CheckConnected();
      try
      {
        return this._instrument.Instrument.IsOnAxis() ? InstrumentFace.Face1 : InstrumentFace.Face2;
      }
      catch ( Exception ex )
      {
        throw new SensorException( "Failed to get face.", ex );
      }
    }

    public override void ChangeFace()
    {
      // CommandEnd runs in finally, so the Begin/End pair stays balanced even when Reset throws.
      this._instrument.CommandBegin( nameof ( ChangeFace ) );
      try
      {
        this._instrument.Instrument.Reset();
      }
      finally
      {
        this._instrument.CommandEnd();
      }
    }

    /// <summary>
    /// Only Face1 and Face2 are ever listed.
    /// </summary>
    public override IEnumerable< InstrumentFace > ListSupportedInstrumentFaces()
    {
      yield return InstrumentFace.Face1;
      yield return InstrumentFace.Face2;
    }
  }
}
