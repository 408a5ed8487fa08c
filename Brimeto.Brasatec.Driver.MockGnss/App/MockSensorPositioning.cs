using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Driver.MockGnss;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace App
{
  internal class MockSensorPositioning : BrasatecPositioningBase
  {
    private readonly MockSensor mSensor;

    /// <summary>
    /// Initializes a new instance of the <see cref="MockSensorPositioning"/> class.
    /// </summary>
    public MockSensorPositioning(MockSensor sensor)
      : base(sensor)
    {
      mSensor = sensor;
      // The handlers are attached here for the lifetime of this object and are never detached.
      mSensor.Simulator.NewPositioningObservations += Mock_NewPositioningObservations;
      mSensor.ConnectionStateChanged += Sensor_ConnectionStateChanged;
    }

    private void Sensor_ConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
    {
      // A disconnect ends streaming without calling the simulator, so StartPositioning is needed
      // again after reconnecting.
      if (e.ConnectionState == ConnectionState.Disconnected)
      {
        CurrentStreamingState = StreamingState.NotStreaming;
      }
    }

    /// <summary>
    /// Handles an Mock new positioning observations callback.
    /// </summary>
    private void Mock_NewPositioningObservations(object sender, PositioningObservationEventArgs e)
    {
      // Observations from the simulator are forwarded only while streaming; during Starting,
      // OnHold or NotStreaming they are silently dropped, so the simulator can keep raising events
      // after a stop or disconnect.
      if (CurrentStreamingState == StreamingState.Streaming)
      {
        OnNewPositioningObservations(sender, e);
      }
    }

    /// <inheritdoc />
    public override IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes()
    {
      yield return PositioningParameterType.MotionState;
    }

    /// <inheritdoc />
    public override IPositioningParameter CreatePositioningParameter(PositioningParameterType positioningParameterType)
    {
      System.Diagnostics.Debug.Assert(IsSupported(positioningParameterType));
      if (!IsSupported(positioningParameterType))
      {
        throw new System.ArgumentException("Given positioning parameter type is not supported.", "positioning parameter type");
      }

      // MotionState is the only supported type, so after the support check the null branch is
      // never reached; the default value is Moving.
      return positioningParameterType == PositioningParameterType.MotionState
               ? new PositioningParameterMotionState(MotionState.Moving)
               : null;
    }

    /// <summary>
    /// Starts positioning.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Startup of the positioning service can be delayed at the beginning of a survey as the sensor evaluates
    /// the information available and determines the most appropriate mode for surveying. After successful startup
    /// of the positioning service, the <see cref="IBrasatecPositioning.NewPositioningObservations"/> event is raised 
    /// periodically.
    /// </para>
    /// </remarks>
    /// <param name="settings">
    /// The desired turn-on time interval, the desired fix type, the desired data logging and
    /// the requested set of observation types.
    /// </param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="settings"/> is null.</exception>
    public override void StartPositioning(PositioningSettings settings)
    {
      if (settings == null)
      {
        throw new ArgumentNullException("Settings");
      }

      // Pending sensor errors are thrown before any state change, leaving the streaming state
      // untouched on failure.
      mSensor.ThrowSensorErrors();
      // Starting is set before the simulator call so observations raised during startup are
      // dropped; Streaming is reached only if the simulator call returns without throwing.
      CurrentStreamingState = StreamingState.Starting;
      mSensor.Simulator.StartPositioning();
      CurrentStreamingState = StreamingState.Streaming;
    }

    /// <summary>
    /// Stops positioning, if running.
    /// </summary>
    public override void StopPositioning()
    {
      mSensor.ThrowSensorErrors();
      // OnHold stops forwarding before the simulator is told to stop, so no observation slips
      // through while it shuts down.
      CurrentStreamingState = StreamingState.OnHold;
      mSensor.Simulator.StopPositioning();
      CurrentStreamingState = StreamingState.NotStreaming;
    }
  }
}
