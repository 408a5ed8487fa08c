using System.Collections.Generic;
using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.Driver.MockTotalStation;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Adapters
{
  /// <summary>
  ///   Class representing the tracklight
  /// </summary>
  internal class MockTrackLight : BrasatecTrackLightBase
  {
    #region Attributes, Constructors

    /// <summary>
    ///   Attribute holding the sensor this tracklight belongs to.
    /// </summary>
    private readonly MockSensor _mockSensor;


    /// <summary>
    ///   The State attribute of the track light
    /// </summary>
    private TrackLightState _state = TrackLightState.On;

    /// <summary>
    ///   Constructor of the MockTrackLight
    /// </summary>
    /// <param name="mockSensor">The sensor this tracklight belongs to</param>
    public MockTrackLight(MockSensor mockSensor)
    {
      // Held rather than created here, so sensor error simulation and busy state are shared with
      // the owning sensor.
      _mockSensor = mockSensor;
    }

    #endregion

    #region Methods

    /// <summary>
    ///   Returns a list of tracklight states supported by this device.
    /// </summary>
    /// <returns>A list of tracklight states this device supports</returns>
    public override IEnumerable<TrackLightState> ListSupportedTrackLightStates()
    {
      // Only these two states are offered; SetTrackLightState rejects any other value through
      // IsSupported.
      yield return TrackLightState.Off;
      yield return TrackLightState.On;
    }

    /// <summary>
    ///   Retrieves the actual tracklight state of the device.
    /// </summary>
    public override TrackLightState GetTrackLightState()
    {
      // Sensor errors are raised before the simulated delay, so a failing call returns immediately
      // without waiting.
      _mockSensor.ThrowSensorErrors();
      MockSimulatorBase.WaitTimeOut(200);

      // Starts as On until a successful set changes it.
      return _state;
    }

    /// <summary>
    ///   Set the actual tracklight state of the device.
    /// </summary>
    public override void SetTrackLightState(TrackLightState state)
    {
      // Checked before sensor errors and the delay, so an unsupported state fails fast with no
      // state change.
      if (!IsSupported(state))
      {
        throw new System.ArgumentException("Given tracklight state is not supported.", nameof(state));
      }

      _mockSensor.ThrowSensorErrors();

      MockSimulatorBase.WaitTimeOut(500);

      // Assigned last, so a thrown sensor error leaves the previous state in place.
      _state = state;
    }

    #endregion
  }
}
