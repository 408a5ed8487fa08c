/*
 * Provides idle angle readings and a streaming switch on top of the synchronized base class. Start
 * and stop only move CurrentStreamingState between Paused and Streaming through an intermediate
 * state, and each is wrapped in CommandBegin and CommandEnd. RaiseIdleAnglesChanged forwards angle
 * pairs to subscribers only while the state is Streaming.
 */
using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace App.Variables
{
  internal class IdleAnglesStreaming : SynchronizedBrasatecIdleAnglesBase
  {
    private readonly XnpCameraSensor _instrument;

    public IdleAnglesStreaming( XnpCameraSensor instrument )
    {
      this._instrument = instrument;
    }

    protected override void StartStreamingIdleAnglesSynchronized()
    {
      this._instrument.CommandBegin( "StartStreamingIdleAngles" );
      try
      {
        // Only a Paused stream is started, and a call in any other state changes nothing. The
        // state steps through Idle before reaching Streaming.
        if ( this.CurrentStreamingState == StreamingState.Paused )
        {
          CurrentStreamingState = StreamingState.Idle;
          CurrentStreamingState = StreamingState.Streaming;
        }
      }
      catch ( Exception ex )
      {
        // If a state change throws, the state is put back to Paused before the error is wrapped.
        this.CurrentStreamingState = StreamingState.Paused;
        throw new SensorException( "Failed to start idle angles.", ex );
      }
      finally
      {
        this._instrument.CommandEnd();
      }
    }

    protected override void StopStreamingIdleAnglesSynchronized()
    {
      this._instrument.CommandBegin( "StopStreamingIdleAngles" );
      try
      {
        // This mirrors start: only a Streaming stream is stopped, and it steps through Pausing to
        // Paused.
        if ( this.CurrentStreamingState == StreamingState.Streaming )
        {
          CurrentStreamingState = StreamingState.Pausing;
          CurrentStreamingState = StreamingState.Paused;
        }
      }
      catch ( Exception ex )
      {
        // On failure the state is restored to Streaming.
        this.CurrentStreamingState = StreamingState.Streaming;
        throw new SensorException( "Failed to stop idle angles.", ex );
      }
      finally
      {
        this._instrument.CommandEnd();
      }
    }

    protected override SphericalAngles GetIdleAnglesSynchronized()
    {
      this._instrument.CommandBegin( "GetIdleAngles" );
      try
      {
        OperatingModeValue angle = this._instrument.Instrument.IdleAngles;
        // PrimaryValue and SecondaryValue are cast to double and become the first and second
        // spherical angles. A failed read surfaces as SensorException, and CommandEnd still runs.
        return new SphericalAngles( ( double ) angle.PrimaryValue, ( double ) angle.SecondaryValue );
      }
      catch ( Exception ex )
      {
        throw new SensorException( "Failed to get idle angles.", ex );
      }
      finally
      {
        this._instrument.CommandEnd();
      }
    }

    internal void RaiseIdleAnglesChanged( double hz, double v )
    {
      // Angles that arrive in any state other than Streaming are discarded.
      if ( this.CurrentStreamingState != StreamingState.Streaming )
        return;
      this.OnIdleAnglesChanged( ( object ) this, new IdleAnglesEventArgs( new SphericalAngles( hz, v ) ) );
    }
  }
}
