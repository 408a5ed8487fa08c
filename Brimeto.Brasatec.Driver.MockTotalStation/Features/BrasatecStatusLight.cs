using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.DriverCommon.Interfaces.StatusLight;
using Brimeto.Brasatec.Interfaces.StatusLight;

namespace Brimeto.Brasatec.Driver.MockTotalStation.Features
{
  /// <summary>
  /// Mock status light
  /// </summary>
  public class BrasatecStatusLight : BrasatecStatusLightBase
  {
    /// <summary>
    /// Current configuration returned by GetStatusLightConfiguration; it holds the lazy default
    /// sequence until SetStatusLightConfiguration replaces it with the caller's sequence.
    /// </summary>
    IEnumerable<IStatusLightConfiguration> _statusLightConfiguration;
    private readonly MockSensor _sensor;

    /// <summary>Initializes a new instance of the <see cref="BrasatecStatusLight"/> class.</summary>
    /// <param name="sensor">The mock sensor.</param>
    public BrasatecStatusLight(MockSensor sensor)
    {
      this._sensor = sensor;
      // The default is an iterator, so each enumeration builds new configuration objects, and
      // changes made to one enumeration's objects are not seen by the next.
      _statusLightConfiguration = GetDefaultLightConfingurations();
    }

    private IEnumerable<IStatusLightConfiguration> GetDefaultLightConfingurations()
    {
      // Defaults start with StatusLightState.Off, while CreateStatusLightConfiguration uses
      // StatusLightState.On for the same argument position.
      yield return new StatusLightConfiguration(StatusLightType.StatusLight, 100, StatusLightState.Off, GetDefaultLightState());
      yield return new StatusLightConfiguration(StatusLightType.Laser, 100, StatusLightState.Off, GetDefaultLightState());
      yield return new StatusLightConfiguration(StatusLightType.RedLaser, 100, StatusLightState.Off, GetDefaultLightState());
    }

    /// <inheritdoc />
    public override IEnumerable<StatusLightType> ListSupportedStatusLightTypes()
    {
      yield return StatusLightType.StatusLight;
      yield return StatusLightType.Laser;
      yield return StatusLightType.RedLaser;
    }

    /// <inheritdoc />
    public override IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType type)
    {
      // Unsupported types are rejected before any configuration is built.
      if (!IsSupported(type))
      {
        throw new ArgumentException($"StatusLightType {type} is not supported", nameof(type));
      }

      // create a default configuration for this type
      return new StatusLightConfiguration(type, 100, StatusLightState.On, GetDefaultLightState());
    }

    /// <inheritdoc />
    public override IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration()
    {
      // Configured sensor errors are thrown before the simulated delay, so a failing call returns
      // without waiting.
      _sensor.ThrowSensorErrors();
      MockSimulatorBase.WaitTimeOut(100);
      return _statusLightConfiguration;
    }

    /// <inheritdoc />
    public override void SetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration)
    {
      _sensor.ThrowSensorErrors();
      MockSimulatorBase.WaitTimeOut(100);
      // The sequence is stored as given, without checking its light types, and is what the next
      // GetStatusLightConfiguration returns.
      _statusLightConfiguration = statusLightConfiguration;
    }

    /// <summary>
    /// Each configuration receives this same list of four states: Off, On, Flashing and Running.
    /// </summary>
    private static IEnumerable<StatusLightState> GetDefaultLightState()
    {
      yield return StatusLightState.Off;
      yield return StatusLightState.On;
      yield return StatusLightState.Flashing;
      yield return StatusLightState.Running;
    }
  }
}
