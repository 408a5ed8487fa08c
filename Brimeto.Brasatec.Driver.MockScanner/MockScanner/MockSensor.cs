namespace MockScanner
{
  using System.Collections.Generic;
  using Brimeto.Brasatec;
  using Brimeto.Brasatec.DriverCommon;
  using Brimeto.Brasatec.Driver.MockBase;
  using Brimeto.Brasatec.Driver.MockBase.Features;

  /// <summary>
  /// Concrete sensor type, which also provides BRASATEC interfaces of required driver type.
  /// </summary>
  internal class MockSensor : MockSensorBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="MockSensor"/> class.
    /// </summary>
    /// <param name="driver">Driver object to register.</param>
    /// <param name="simulator">Simulator object to register.</param>
    internal MockSensor(MockDriverBase driver, MockSimulatorBase simulator)
      : base(driver, simulator)
    {
    }

    /// <see cref="Brimeto.Brasatec.Driver.MockBase.MockSensorBase.CreateInterfaces" />
    protected override IEnumerable<IBrasatecInterface> CreateInterfaces()
    {
      // The interfaces are produced lazily, so the licence check below runs each time the sequence
      // is enumerated, not when the sensor is built.
      yield return new BrasatecSensorProperties(this);
      yield return new BrasatecPower(this);
      yield return new BrasatecJoystick(this);
      yield return new BrasatecTilt(this);
      // The scan controller is offered only when the licence allows advanced total station
      // features; without that right the sensor still exposes properties, power, joystick and
      // tilt.
      if (((DriverBase)this.Driver).License.IsTotalStationAdvancedAllowed())
      {
        yield return new ScanController(this);
      }
    }
  }
}
