/*
 * Hooks the mock GNSS driver into the MockBase framework: the attribute names the information
 * type, and the overrides hand the base class a DriverInformation and a MockSensor.
 */
#region Using Directives

using App;
using Brimeto.Brasatec.Driver.MockBase;
#endregion

namespace Brimeto.Brasatec.Driver.MockGnss {
    #region Attribute Tags
    [SensorDriver(typeof(DriverInformation))]
    #endregion
    ///<summary>
    ///The mock driver.
    ///</summary>
    public class MockDriver : MockDriverBase {
        #region Constructor(s)
        private MockDriver(IApplicationLicense license)
            : base(license) { }
        #endregion

        #region Method(s)
        protected override IDriverInformation CreateDriverInformation() {
            return new DriverInformation();
        }

        protected override ISensor CreateSensorInternal() {
            // Each created sensor gets its own new simulator.
            return new MockSensor(this, new MockSimulator());
        }
        #endregion
    }
}
