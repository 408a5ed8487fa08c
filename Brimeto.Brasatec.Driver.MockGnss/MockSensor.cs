/*
 * Builds the mock GNSS sensor on MockSensorBase. It keeps the simulator it was given and resets it
 * on every connect, after the base connect logic. It lists the feature interfaces the sensor
 * exposes, all but the subscriptions built around this sensor.
 */
#region Using Directives
using System.Collections.Generic;

using App;
using Brimeto.Brasatec.Driver.MockBase;

using Brimeto.Brasatec.Driver.MockGnss.Features;
#endregion

namespace Brimeto.Brasatec.Driver.MockGnss {

    #region Internal Class(s)
    ///<summary>
    ///A mock sensor.
    ///</summary>
    public class MockSensor : MockSensorBase {
		MockSimulator simulator;
        #region Constructor(s)
        internal MockSensor(MockDriverBase driver, MockSimulator simulator)
            : base(driver, simulator) {
            // The simulator is passed to the base and also kept here, so Simulator exposes it with
            // its concrete MockSimulator type.
            Simulator = simulator;
        }
        #endregion

        #region Method(s)
        protected override void OnConnected() {
            base.OnConnected();

            // Reset runs after base.OnConnected, so each connection starts from a reset
            // simulation.
            Simulator.Reset();
        }

        /// <summary>
        /// As an iterator, this builds each interface only when the caller enumerates it.
        /// </summary>
        protected override IEnumerable<IBrasatecInterface> CreateInterfaces() {

            yield return new MockBase.Features.BrasatecSensorProperties(this);
            yield return new MockBase.Features.BrasatecPower(this);
            yield return new OptionCodeAdapter(this);
            yield return new AntennaAdapter(this);
            yield return new MockRtxQuickStart(this);
            yield return new MockSensorPositioning(this);
            yield return new ElectronicBubbleAdapter(this);
            yield return new MockRtkDriver(this);
            yield return new MockSatellites(this);
            yield return new NmeaOutputAdapter(this);
            yield return new BrasatecSubscriptions();
        }

        #endregion

        #region Property/-ies

        public MockSimulator Simulator {
            get { return this.simulator; }
            private set { this.simulator = value; }
        }

        #endregion


    }
    #endregion
}
