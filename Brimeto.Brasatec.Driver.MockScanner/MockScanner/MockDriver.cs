namespace MockScanner
{
  using Brimeto.Brasatec;
  using Brimeto.Brasatec.Driver.MockBase;

  /// <summary>
  /// Concrete driver class for mock scanner for public use.
  /// </summary>
  [SensorDriver(typeof(MockDriverInformation))]
  internal class MockDriver : MockDriverBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="MockDriver"/> class.
    /// </summary>
    /// <param name="license">Pre-validated license.</param>
    private MockDriver(IApplicationLicense license)
      : base(license)
    {
    }

    /// <see cref="MockDriverBase.CreateDriverInformation"/>
    protected override IDriverInformation CreateDriverInformation()
    {
      // A new information object is returned on each call; it holds no state, since every property
      // returns a constant.
      return new MockDriverInformation();
    }

    /// <see cref="MockDriverBase.CreateSensorInternal"/>
    protected override ISensor CreateSensorInternal()
    {
      // Each sensor gets its own new simulator, so simulator state is never shared between sensors
      // created by this driver.
      return new MockSensor(this, new MockSimulator());
    }
  }
}
