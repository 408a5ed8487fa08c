using Brimeto.Brasatec;
using Brimeto.Brasatec.Driver.MockBase;

namespace Brimeto.Brasatec.Driver.MockTotalStation
{
    /// <summary>
    /// Represents the mocked Brimeto Mock Total Station Driver.
    /// </summary>
    [SensorDriver(typeof(Adapters.MockDriverInformation))]
    public class MockDriver : MockDriverBase
    {
        #region Construction

        /// <summary>
        /// Initializes a new <see cref="MockDriver"/> instance.
        /// </summary>
        private MockDriver(IApplicationLicense p_License)
            : base(p_License)
        { }

        #endregion

        #region Private -----------------------------------------------------
        /// <summary>
        /// Continues to create a new <see cref="IDriverInformation"/> instance.
        /// </summary>
        /// <returns>The new created <see cref="IDriverInformation"/> instance.</returns>
        protected override IDriverInformation CreateDriverInformation()
        {
            // A fresh information object is returned on each call; every property is computed, so
            // all instances report the same identity.
            return new Adapters.MockDriverInformation();
        }

        /// <summary>
        /// Continues to create a new <see cref="ISensor"/> instance.
        /// </summary>
        /// <returns>The new created <see cref="ISensor"/> instance.</returns>
        protected override ISensor CreateSensorInternal()
        {
            // Each sensor gets its own new simulator, so sensors created by one driver share no
            // simulated state.
            return new MockSensor(this, new MockSimulator());
        }

        #endregion
    }
}
