using Brimeto.Brasatec.DriverCommon;

namespace Brimeto.Brasatec.Driver.MockBase
{
    /// <summary>
    /// Base of the simulated drivers. The concrete driver supplies its information and creates its
    /// sensor with a new simulator.
    /// </summary>
    public abstract class MockDriverBase : DriverBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MockDriverBase"/> class.
        /// </summary>
        /// <param name="license">The license the driver manager checked before creating the driver.</param>
        protected MockDriverBase(IApplicationLicense license)
            : base(license)
        {
        }
    }
}
