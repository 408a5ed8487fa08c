namespace MockScanner
{
  using Brimeto.Brasatec.Driver.MockBase;

  /// <summary>
  /// Simulator class for the mock scanner.
  /// </summary>
  internal class MockSimulator : MockSimulatorBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="MockSimulator"/> class.
    /// </summary>
    public MockSimulator()
      : base()
    {
    }
  }
}
